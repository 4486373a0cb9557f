using System.Collections;
using UnityEngine;

/// <summary>
/// The battle camera rig: this object is the pivot that Lua places and turns, and the camera
/// under it (else the main camera) looks at the battle. Moves run over time and then call back
/// the Lua function named by the caller.
/// </summary>
public class BattleCameraSystem : MonoBehaviour
{
    public Transform friendCenter;
    public Transform enemyCenter;
    public Transform battleCenter;
    public Transform battleSceneMask;

    Vector3 savedPosition;
    Quaternion savedRotation = Quaternion.identity;
    float savedFieldOfView = 60f;
    bool saved;

    Camera BattleCamera
    {
        get
        {
            Camera cam = GetComponentInChildren<Camera>();
            return cam != null ? cam : Camera.main;
        }
    }

    public void EnableBattleSceneMask()
    {
        if (battleSceneMask != null)
        {
            battleSceneMask.gameObject.SetActive(true);
        }
    }

    public void DisableBattleSceneMask()
    {
        if (battleSceneMask != null)
        {
            battleSceneMask.gameObject.SetActive(false);
        }
    }

    public bool IsBattleSceneMaskEnabled()
    {
        return battleSceneMask != null && battleSceneMask.gameObject.activeSelf;
    }

    /// <summary>Puts the camera on its line of sight at this distance from the battle centre.</summary>
    public void SetDistance(float distance)
    {
        Camera cam = BattleCamera;
        if (cam == null)
        {
            return;
        }
        Transform center = GetBattleCenter();
        Vector3 focus = center != null ? center.position : transform.position;
        cam.transform.position = focus - cam.transform.forward * distance;
    }

    public void SetCameraRotation(Vector3 euler)
    {
        Camera cam = BattleCamera;
        if (cam != null)
        {
            cam.transform.localEulerAngles = euler;
        }
    }

    public void SetCameraPosition(Vector3 position)
    {
        Camera cam = BattleCamera;
        if (cam != null)
        {
            cam.transform.localPosition = position;
        }
    }

    public void SetRotation(Vector3 euler)
    {
        transform.eulerAngles = euler;
    }

    public void SetPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void SetCameraFieldOfView(float fieldOfView)
    {
        Camera cam = BattleCamera;
        if (cam != null)
        {
            cam.fieldOfView = fieldOfView;
        }
    }

    /// <summary>The battle centre, placed halfway between the two sides' centres when both are set.</summary>
    public Transform GetBattleCenter()
    {
        if (battleCenter != null && friendCenter != null && enemyCenter != null)
        {
            battleCenter.position = (friendCenter.position + enemyCenter.position) * 0.5f;
        }
        return battleCenter;
    }

    public void SaveCameraTransform()
    {
        Camera cam = BattleCamera;
        if (cam == null)
        {
            return;
        }
        savedPosition = cam.transform.position;
        savedRotation = cam.transform.rotation;
        savedFieldOfView = cam.fieldOfView;
        saved = true;
    }

    public void RestroeCamera()
    {
        Camera cam = BattleCamera;
        if (cam == null || !saved)
        {
            return;
        }
        cam.transform.position = savedPosition;
        cam.transform.rotation = savedRotation;
        cam.fieldOfView = savedFieldOfView;
    }

    public Vector3 WorldPosToViewPortPos(Vector3 position)
    {
        Camera cam = BattleCamera;
        return cam != null ? cam.WorldToViewportPoint(position) : Vector3.zero;
    }

    /// <summary>Ends the show: the moves stop without calling back and the saved camera comes back.</summary>
    public void OverShow()
    {
        StopAllCoroutines();
        RestroeCamera();
    }

    /// <summary>Turns the rig from one rotation to another over the time, then calls back.</summary>
    public void RotateToTarger(Vector3 from, Vector3 to, float time, string callback)
    {
        StartCoroutine(Move(time, callback, t => transform.rotation = Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), t)));
    }

    /// <summary>Turns the rig from where it stands to the rotation over the time, then calls back.</summary>
    public void RotateToTargerLerp(Vector3 to, float time, string callback)
    {
        Quaternion from = transform.rotation;
        StartCoroutine(Move(time, callback, t => transform.rotation = Quaternion.Slerp(from, Quaternion.Euler(to), t)));
    }

    public void MoveToTarger(Vector3 from, Vector3 to, float time, string callback)
    {
        StartCoroutine(Move(time, callback, t => transform.position = Vector3.Lerp(from, to, t)));
    }

    public void DistanceToTarger(float from, float to, float time, string callback)
    {
        StartCoroutine(Move(time, callback, t => SetDistance(Mathf.Lerp(from, to, t))));
    }

    IEnumerator Move(float time, string callback, System.Action<float> apply)
    {
        float elapsed = 0f;
        while (elapsed < time)
        {
            apply(elapsed / time);
            yield return null;
            elapsed += Time.deltaTime;
        }
        apply(1f);
        if (!string.IsNullOrEmpty(callback) && LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.CallLuaFunction(callback);
        }
    }
}
