// Stands in for the Glow11 camera glow effect (a renderer effect: nothing is drawn). It holds the
// settings the game sets.
using UnityEngine;

namespace Glow11
{
    public class Glow11 : MonoBehaviour
    {
        public Settings settings = new Settings();
    }

    public class Settings
    {
        public int downsampleSteps;
        public float innerStrength;
        public float outerStrength;
        public float boostStrength;
    }
}
