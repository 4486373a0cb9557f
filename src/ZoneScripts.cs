/*
 * Declares plain inspector data components: a camera zone with X and Z ranges, a scene id, and a
 * model record with ids and an NPC name, which the role script extends with a flag.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraZone_Area : MonoBehaviour {

    Transform mTrans;
    public float DectRangeX = 20;
    public float DectRangeZ = 20;


    void Awake() {
        mTrans = transform;
    }
    // Use this for initialization
    void Start() {

    }
}

public class GameRoleScript : ModelScript {
    public bool m_GameRole = true;
}

public class ModelScript : MonoBehaviour {
    public int ModelID;
    public int Hide;
    public int ActionName;

    public int NpcID;
    public string NpcName = string.Empty;
}

public class SceneScript : MonoBehaviour {
    public int m_SceneID;
}
