/*
 * Inspector-editable close-up shot settings for one skill, in two parallel groups numbered 0 and
 * 1. Each group holds an enable flag, a shot time, an aim type, start and end positions with
 * offsets, and a time-protect flag. Aim type defaults to 1 and time protection to true in both
 * groups, and positions default to zero.
 */
using UnityEngine;

public class CloseUpRealTimeSetting : MonoBehaviour
{
    /// <summary>
    /// Skill these shot settings belong to; 0 by default.
    /// </summary>
    public int SkillId = 0;

    public bool EnableCloseUp0 = false;
    public bool EnableCloseUp1 = false;

    public float closeUp0ShotTime = 0;
    public int closeUp0AimType = 1;
    [SerializeField]
    public Vector3 closeUp0ShotStart = Vector3.zero;
    [SerializeField]
    public Vector3 closeUp0ShotStartOffset = Vector3.zero;
    [SerializeField]
    public Vector3 closeUp0shotEnd = Vector3.zero;
    [SerializeField]
    public Vector3 closeUp0shotEndOffset = Vector3.zero;
    public bool closeUp0TimeProtect = true;


    public float closeUp1ShotTime = 0;
    public int closeUp1AimType = 1;
    [SerializeField]
    public Vector3 closeUp1ShotStart = Vector3.zero;
    [SerializeField]
    public Vector3 closeUp1ShotStartOffset = Vector3.zero;
    [SerializeField]
    public Vector3 closeUp1shotEnd = Vector3.zero;
    [SerializeField]
    public Vector3 closeUp1shotEndOffset = Vector3.zero;
    public bool closeUp1TimeProtect = true;

    void Start()
    {

    }

    void Update()
    {

    }


}
