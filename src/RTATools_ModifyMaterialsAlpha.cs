/*
 * Fades the _Alpha shader property of the materials under this object, either instantly or over
 * time. DoModify collects the matching materials into mats, then either sets them at once or
 * starts DoUpdate, which writes one shared interpolated value to every collected material each
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RTATools_ModifyMaterialsAlpha : MonoBehaviour {

    [SerializeField]
    List<Material> mats;

    /// <summary>
    /// Has effect only in play mode. It gathers every material with an _Alpha property, including
    /// those on inactive children. A fade still running from an earlier call is stopped.
    /// </summary>
    public void DoModify(float _Target, float _Duration)
    {
        if (!Application.isPlaying)
            return;
        StopAllCoroutines();

        var renderers = GetComponentsInChildren<Renderer>(true);
        mats = new List<Material>();

        foreach (var render in renderers)
        {
            if (render.materials == null || render.materials.Length <= 0)
                continue;
            foreach (var r in render.materials)
            {
                if (r.HasProperty("_Alpha"))
                {
                    // A render queue of -1 makes each material fall back to its shader's own
                    // queue.
                    r.renderQueue = -1;
                    mats.Add(r);                    
                }
            }
        }

        if (mats.Count > 0)
        {
            // A zero or negative duration skips the coroutine and applies the target immediately.
            if (_Duration >0f)
            {
                this.StartCoroutine(DoUpdate(_Target, _Duration));
                return;
            }
            foreach (var token in mats)
            {
                token.SetFloat("_Alpha", _Target);
            }
        }
    }
    IEnumerator DoUpdate(float _Target, float _Duration){
        // The start value comes from the first material only, so the others jump to it on the
        // first write.
        float cur = mats[0].GetFloat("_Alpha");

        var startTime = Time.time;
        float delta = 0f;

        yield return null;

        while (delta < _Duration)
        {
            // With cur 1, target 0 and a duration of 2, a delta of 0.5 gives a fraction of 0.25
            // and an alpha of 0.75.
            var alpha = Mathf.Lerp(cur, _Target, delta / _Duration);
            foreach(var token in mats)
            {
                token.SetFloat("_Alpha", alpha);
            }
            yield return null;
            delta = Time.time - startTime;
           
        }
        // The loop exits without writing once delta reaches the duration, so this pass lands every
        // material exactly on the target.
        foreach (var token in mats)
        {
            token.SetFloat("_Alpha", _Target);
        }
    }

}
