using UnityEngine;

namespace TalnoRa
{
    /// <summary>
    /// Holds the particle objects a scene part places in its slots; Lua reads and sets them.
    /// </summary>
    public class ParticleData : MonoBehaviour
    {
        public GameObject[] slots;
    }
}
