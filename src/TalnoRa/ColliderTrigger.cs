using UnityEngine;

namespace TalnoRa
{
    class ColliderTrigger : MonoBehaviour
    {
        /// <summary>
        /// Every collider entering calls the same global Lua function; which collider it was is not
        /// passed on.
        /// </summary>
        private void OnTriggerEnter(Collider other)
        {            
            LuaScriptMgr.Instance.CallLuaFunction("ColliderTriggerAgent.OnColliderEnter");
        }

        /// <summary>
        /// Unity's exit message is OnTriggerExit, so this method is not called by the engine under
        /// this name.
        /// </summary>
        private void OnTriggerLeave(Collider other)
        {            
            LuaScriptMgr.Instance.CallLuaFunction("ColliderTriggerAgent.OnColliderLeave");
        }
    }
}
