/*
 * A single-sided wall enables its real collider only for objects that enter while facing within 90
 * degrees of the wall's forward.
 */
using UnityEngine;

namespace TalnoRa
{
    class SwitchWall : MonoBehaviour
    {
        public bool isSingleSide;
        public GameObject realCollider;

        private void OnTriggerEnter(Collider other)
        {
            if(isSingleSide)
            {
                realCollider.SetActive(Vector3.Angle(other.transform.forward, this.transform.forward) < 90);
            }
        }
    }
}
