/*
 * Sequencer event that fades a model through a swapped shader. FireEvent collects the skinned mesh
 * renderers under the affected object, records each material's shader keyed by the material's
 * ToString, and assigns a shader loaded through ResourcesProxy. ProcessEvent sets the "_Alpha"
 * property from a curve sampled at normalized time. EndEvent, when IsRestore is set, looks the
 * shaders up again by the same key and resets "_Alpha" to 1. The renderer array from FireEvent is
 * what ProcessEvent works on.
 */
using UnityEngine;
using WellFired;
using TalnoRa;
using TalnoRa.Proxy;
using System.Collections.Generic;
using RealTimeAnim;

[USequencerFriendlyName("模型虚化")]
[USequencerEvent("自定义事件/模型虚化")]
public class RT_ReplaceShader : USEventBase {
    public enum CurtainType { 
        Enter,
        Exit
    };

    /// <summary>
    /// Filled in FireEvent; while it is null, ProcessEvent does nothing.
    /// </summary>
    SkinnedMeshRenderer[] meshs;
    /// <summary>
    /// Materials whose ToString texts match share one entry, and the later shader wins.
    /// </summary>
    Dictionary<string, Shader> shaderMap = new Dictionary<string, Shader>();

    [Header("是否还原")]
    public bool IsRestore = true;
    public AnimationCurve curve;
    public override void FireEvent() {
        if (AffectedObject == null) {
            return;
        }
        meshs = AffectedObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if(meshs == null) {
            return;
        }
        for (int i = 0; i < meshs.Length; i++) {
            Material[] materials = meshs[i].materials;
            for (int j = 0; j < materials.Length; j++) {
                shaderMap[materials[j].ToString()] = materials[j].shader;
                materials[j].shader = ResourcesProxy.SynLoadShader("shader/particle/particlezwriteon");
            }
        }
    }

    public override void EndEvent() {

        // With IsRestore false, the swapped shader and the last alpha stay on the model.
        if (!IsRestore)
        {
            return;
        }

        SkinnedMeshRenderer[] _Meshs = AffectedObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (_Meshs == null)
        {
            return;
        }
        for (int i = 0; i < _Meshs.Length; i++)
        {
            Material[] materials = _Meshs[i].materials;
            for (int j = 0; j < materials.Length; j++)
            {
                // A material whose string was not recorded in FireEvent makes this lookup throw.
                materials[j].shader = shaderMap[materials[j].ToString()];
                if (materials[j].HasProperty("_Alpha")) {
                    materials[j].SetFloat("_Alpha", 1.0f);
                }
            }
        }
    }

    public override void ProcessEvent(float runningTime) {
        if (meshs == null) {
            return;
        }

        // Example: halfway through, the curve is sampled at 0.5; a result of 1.3 clamps to 1 and
        // -0.2 clamps to 0.
        float alpha = curve.Evaluate(runningTime/Duration);
        if (alpha > 1) {
            alpha = 1;
        }
        if (alpha < 0) {
            alpha = 0;
        }

        for (int i = 0; i < meshs.Length; i++) {
            Material[] materials = meshs[i].materials;
            for (int j = 0; j < materials.Length; j++) {
                if (materials[j].HasProperty("_Alpha")) {
                    materials[j].SetFloat("_Alpha", alpha);
                }
            }
        }
    }
}
