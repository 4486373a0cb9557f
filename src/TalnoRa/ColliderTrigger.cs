/*
 * Forwards trigger enter and exit to Lua functions, passing no collider, so every object that
 * crosses produces the same call.
 */
using UnityEngine;

namespace TalnoRa
{
    class ColliderTrigger : MonoBehaviour
    {
        private void OnTriggerEnter(Collider other)
        {            
            LuaScriptMgr.Instance.CallLuaFunction("ColliderTriggerAgent.OnColliderEnter");
        }

        private void OnTriggerExit(Collider other)
        {            
            LuaScriptMgr.Instance.CallLuaFunction("ColliderTriggerAgent.OnColliderLeave");
        }
    }
}
