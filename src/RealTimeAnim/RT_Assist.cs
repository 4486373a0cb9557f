/*
 * Bridges the real-time story animation system and the Lua UI layer, through one lazily created
 * MonoBehaviour and a set of static entry points. PlayAnim loads an animation resource through
 * RT_ResManager, hides the UI and starts the RT_AnimController found on the loaded prefab.
 * SetCurrentAnim records the running controller and sequencer, and OnAnimPlayFinish clears that
 * pair and shows the UI again. While the pair is recorded, dialog, bubble and QTE calls act on it,
 * pausing and resuming the sequencer around dialog boxes. Most other calls only forward their
 * arguments to RTALuaAssist functions and do nothing when LuaScriptMgr.Instance is null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RealTimeAnim
{

    public class RT_Assist : MonoBehaviour
    {
        /// <summary>
        /// Backing field of the singleton. Static methods that test it directly do nothing before
        /// the first Instance access, whereas PlayAnim and SetCurrentAnim go through Instance and
        /// so create the host object.
        /// </summary>
        static RT_Assist m_Instance;
        public static RT_Assist Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    // The first access builds a GameObject named "[RT_Assist]" to host the
                    // component. Unity's null comparison also treats a destroyed instance as
                    // missing, so a new one is built in that case.
                    GameObject obj = new GameObject("[RT_Assist]");
                    m_Instance = obj.AddComponent<RT_Assist>();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Controller of the animation now playing; it is set by SetCurrentAnim and cleared by
        /// OnAnimPlayFinish. Dialog, bubble and QTE calls check it to decide whether to act.
        /// </summary>
        public RT_AnimController m_AnimController = null;
        /// <summary>
        /// Sequencer paired with m_AnimController; dialog boxes pause and resume it.
        /// </summary>
        private WellFired.USSequencer m_Sequencer = null;

        /// <summary>
        /// Records the running controller and sequencer as a pair. If either is null the call is
        /// ignored and any earlier pair stays in place.
        /// </summary>
        [NoToLua]
        public static void SetCurrentAnim(RT_AnimController _Anim, WellFired.USSequencer _Seq)
        {
            if( _Anim == null || _Seq == null )
            {
                return;
            }

            if( Instance == null )
            {
                return;
            }

            m_Instance.m_AnimController = _Anim;
            m_Instance.m_Sequencer = _Seq;
        }

        /// <summary>
        /// Starts loading the animation at _Path and plays it once loaded; a null or empty path is
        /// ignored. _PlayerRole is handed on to the controller's PlayAnim.
        /// </summary>
        public static void PlayAnim(string _Path, GameObject _PlayerRole)
        {
            if (string.IsNullOrEmpty(_Path))
            {
                return;
            }

            if (Instance == null)
            {
                return;
            }

            Instance._PlayAnim(_Path, _PlayerRole);
        }


        /// <summary>
        /// Forwards a skip to the recorded controller, and does nothing when no controller is
        /// recorded.
        /// </summary>
        public static void SkipAnim()
        {
            if (m_Instance == null)
            {
                return;
            }

            if (m_Instance.m_AnimController == null)
            {
                return;
            }

            m_Instance.m_AnimController.Skip();

        }

        public static void PlaySound(int _ID)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.PlaySound", _ID);
            }
        }

        /// <summary>
        /// Player objects gathered by AddOtherPlayer. The list stays null until the first add, and
        /// ClearOtherPlayer empties it without discarding it.
        /// </summary>
        public static List<GameObject> otherPlayers;

        public static void AddOtherPlayer(GameObject player)
        {
            if (otherPlayers == null) otherPlayers = new List<GameObject>();
            otherPlayers.Add(player);
        }

        public static void ClearOtherPlayer()
        {
            if (otherPlayers != null) otherPlayers.Clear();
        }
        #region Private Mathod

        void _PlayAnim(string _Path, GameObject _Role)
        {
            // The path is captured by the callback so the controller can be tagged with it after
            // loading.
            RT_ResManager.LoadAnimResource(_Path, (RT_AnimResource asset) =>
            {
                OnPlayAnimResLoadCallBack(asset, _Role, _Path);
            });
        }
        /// <summary>
        /// The loaded resource must yield a GameObject prefab carrying an RT_AnimController;
        /// otherwise nothing plays and the UI is left as it is. The controller is taken from the
        /// prefab's own component, and OnAnimPlayFinish is passed to it as the finish callback.
        /// </summary>
        [NoToLua]
        public void OnPlayAnimResLoadCallBack(RT_AnimResource animResource, GameObject _Role, string _Path)
        {
            ioo.gameMain.InitTimeLog_Begin("RT_Animaton");
            UnityEngine.Object prefab = animResource.GetPerfab();
            if (prefab == null)
            {
                return;
            }

            GameObject animPrefab = prefab as GameObject;

            if (animPrefab == null)
            {
                return;
            }

            RT_AnimController animCtrl = animPrefab.GetComponent<RT_AnimController>();

            if (animCtrl != null)
            {
                // Hide UI
                if (LuaScriptMgr.Instance != null)
                {
                    LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.HideUI");
                }
                animCtrl.PlayAnim(_Role, OnAnimPlayFinish);
                // The path is stored only after PlayAnim has been called. RT_ResManager reads
                // _Path from the controller to find this resource again.
                animCtrl._Path = _Path;
            }
        }
        /// <summary>
        /// Only the controller that is currently recorded restores the UI and clears the pair. A
        /// finish reported by a controller that a later SetCurrentAnim has replaced leaves the
        /// newer pair untouched.
        /// </summary>
        public void OnAnimPlayFinish(RT_AnimController _Anim)
        {
            if (_Anim != null && m_AnimController == _Anim)
            {
                if (LuaScriptMgr.Instance != null)
                {
                    LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowUI");
                }
                m_AnimController = null;
                m_Sequencer = null;
            }
        }

        /// <summary>
        /// Value chosen by the latest ShowDialog and returned when that box closes.
        /// </summary>
        bool m_CloseBox = false;

        /// <summary>
        /// Resumes the sequencer while the animation is unfinished and its object is active,
        /// whether or not ShowDialog paused it. It then returns the flag stored by the last
        /// ShowDialog.
        /// </summary>
        bool _OnDialogBoxClose()
        {
            if (m_AnimController != null && !m_AnimController.IsFinished && m_Sequencer != null && m_Sequencer.gameObject.activeInHierarchy == true)
            {
                m_Sequencer.Play();
            }
            return m_CloseBox;
        }
        /// <summary>
        /// Nothing happens without a recorded controller. With one, the sequencer is paused only
        /// for click-to-advance boxes while the animation runs, so other boxes appear over moving
        /// playback. The flag and the Lua call happen only when LuaScriptMgr exists.
        /// </summary>
        void __ShowDialog(int _DiaID, bool _CloseBox, int _ShapeID, int _Orientation, bool _IsUser, bool _IsClickNext)
        {
            if (m_AnimController == null)
            {
                return;
            }


            if (LuaScriptMgr.Instance != null)
            {
                if (m_AnimController.IsFinished == false && m_Sequencer != null && m_Sequencer.gameObject.activeInHierarchy == true)
                {
                    if (_IsClickNext)
                    {
                        m_Sequencer.Pause();
                    }
                }
                m_CloseBox = _CloseBox;
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowDiaBox", _DiaID, _ShapeID, _Orientation, _IsUser, _IsClickNext);
            }

        }
        #endregion
        #region RT_UI_UIDialog
        /// <summary>
        /// Returns true when no instance exists; otherwise returns the stored close flag after a
        /// possible resume.
        /// </summary>
        public static bool OnDialogBoxClose()
        {
            if (m_Instance == null)
            {
                return true;
            }

            // When box close, continue sequencer.
            return m_Instance._OnDialogBoxClose();
        }
        [NoToLua]
        public static void ShowDialog(int _ID, bool _CloseBox, int _ShapeID, int _Orientation, bool _IsUser, bool _IsClickNext)
        {
            if (m_Instance == null)
            {
                return;
            }


            m_Instance.__ShowDialog(_ID, _CloseBox, _ShapeID, _Orientation, _IsUser, _IsClickNext);
        }
        #endregion
        #region RT_UI_Curtain
        /// <summary>
        /// Forwards a curtain enter or exit, with its duration, to Lua; the call is ignored before
        /// the instance exists.
        /// </summary>
        public static void ShowCurtain(bool isEnter, float duration)
        {
            if (m_Instance == null)
            {
                return;
            }

            m_Instance.__ShowCurtain(isEnter, duration);
        }
        void __ShowCurtain(bool isEnter, float duration)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowCurtain", isEnter, duration);
            }
        }
        #endregion
        #region RT_BubbleManager
        public static void ShowBubble(string _CharID, int _DialogID, Vector3 _Offset)
        {
            if (m_Instance == null)
            {
                return;
            }

            m_Instance._ShowBubble(_CharID, _DialogID, _Offset);
        }
        /// <summary>
        /// The stage creates the bubble and reports its id through the out parameter. A negative id
        /// means no bubble was made, and Lua is not called.
        /// </summary>
        void _ShowBubble(string _CharID, int _DialogID, Vector3 _Offset)
        {
            if (m_AnimController == null)
            {
                return;
            }

            int _BubbleID = -1;

            m_AnimController.m_Stage.ShowDiaBubble(_CharID, _DialogID, _Offset, out _BubbleID);

            if (_BubbleID < 0)
            {
                return;
            }

            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowBubble", _BubbleID, _DialogID);
            }
        }

        public static void HideBubble(string _CharID, int _DialogID)
        {
            if (m_Instance == null)
            {
                return;
            }

            m_Instance._HideBubble(_CharID, _DialogID);
        }

        /// <summary>
        /// Looks the bubble up by character and dialog id; a negative id means there is no bubble
        /// to hide.
        /// </summary>
        void _HideBubble(string _CharID, int _DialogID)
        {
            if (m_AnimController == null)
            {
                return;
            }

            int _BubbleID = m_AnimController.m_Stage.GetBubbleID(_CharID, _DialogID);

            if (_BubbleID < 0)
            {
                return;
            }

            if (LuaScriptMgr.Instance != null)

            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.HideBubble", _BubbleID);
            }
        }

        /// <summary>
        /// Passes a created bubble's transform back to the current stage. The call is dropped when
        /// there is no controller or no stage.
        /// </summary>
        public static void OnBubbleCreated(int _BubbleID, Transform _BubbleTrans)
        {
            if (m_Instance != null && m_Instance.m_AnimController != null && m_Instance.m_AnimController.m_Stage != null)
            {
                m_Instance.m_AnimController.m_Stage.OnBubbleCreated(_BubbleID, _BubbleTrans);
            }
        }

        public static void OnBubbleDeleted(int _BubbleID)
        {
            if (m_Instance != null && m_Instance.m_AnimController != null && m_Instance.m_AnimController.m_Stage != null)
            {
                m_Instance.m_AnimController.m_Stage.OnBubbleDeleted(_BubbleID);
            }
        }
        #endregion

        #region RT_PostProccess
        /// <summary>
        /// Pushes the curtain close flag, switch and alpha values straight to Lua, with no instance
        /// check.
        /// </summary>
        [NoToLua]
        public static void SetCurtainState(bool _Close, float _Switch, float _Alpha)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.SetCurtainState", _Close, _Switch, _Alpha);
            }
        }
        [NoToLua]
        public static void SetWhitescreenState(bool _Close, float _Switch, float _Alpha)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.SetWhitescreenState", _Close, _Switch, _Alpha);
            }
        }
        #endregion
        #region RT_UI_UIPrefab
        /// <summary>
        /// _FadeoutDuration defaults to 0 and is passed to Lua unchanged, like the other arguments.
        /// </summary>
        public static void ShowUIPrefab(int _ID, int _UID, bool _Show, Vector3 _Pos, int _Type, float _FadeoutDuration = 0)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowUIPrefab", _ID, _UID, _Show, _Pos, _Type, _FadeoutDuration);
            }
        }
        public static void ShowUITexture(int _ID, Color originColor, Color targetColor, bool _Show, Vector3 _Pos)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowUITexture", _ID, originColor, targetColor, _Show, _Pos);
            }
        }
        public static void ShowCVEffect(int _ID, Vector3 _Pos)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowCVEffect", _ID, _Pos);
            }
        }
        #endregion

        #region CG
        /// <summary>
        /// RT_CamerasController calls this on every successful CutCamera, so Lua learns of each
        /// camera switch.
        /// </summary>
        public static void SetSceneLoaderCtrlCGCamera(Camera camera)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.SetSceneLoaderCtrlCGCamera", camera);
            }
        }
        public static void ShowCGDanmus(int segmentid)
        {
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowCGDanmus", segmentid);
            }
        }
        #endregion
        #region RT_UI_QTE

        /// <summary>
        /// The QTE UI is shown only when the controller accepts the QTE with the given time scale
        /// and duration.
        /// </summary>
        [NoToLua]
        public static void StartQTE(int _ID, Vector3 _Pos, float _TimeScale, float _Duration)
        {
            if (m_Instance == null)
            {
                return;
            }

            if (m_Instance.m_AnimController.StartQTE(_TimeScale, _Duration))
            {
                if (LuaScriptMgr.Instance != null)
                {
                    LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowQTE", _ID, _Pos);
                }
            }

        }
        public static void QTEEnd_UI()
        {
            if (m_Instance == null)
            {
                return;
            }

            // Unlike StartQTE, input that arrives after the controller was cleared is ignored.
            if (m_Instance.m_AnimController == null)
            {
                return;
            }

            m_Instance.m_AnimController.OnQTE_PlayerInput();
        }
        /// <summary>
        /// Hides the QTE UI only; the controller is not touched here.
        /// </summary>
        [NoToLua]
        public static void QTEEnd()
        {
            if (m_Instance == null)
            {
                return;
            }

            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.HideQTE");
            }
        }
        #endregion

        #region preload anim resource
        /// <summary>
        /// Loads the resource ahead of use, then calls the Lua function named by func with
        /// passdata. The loaded asset itself is not passed on.
        /// </summary>
        public static void PreLoadAnimResource(string path, string func, object passdata)
        {
            RT_ResManager.LoadAnimResource(path, (RT_AnimResource asset) =>
            {
                AnimResourceCallBack(func, passdata);
            });
        }

        public static void ClearAnimResource()
        {
            RT_ResManager.ClearAnimResource();
        }

        public static void AnimResourceCallBack(string func, object passdata)
        {
            LuaScriptMgr.Instance.CallLuaFunction(func, passdata);
        }
        public static void UnloadAnimResource(string path)
        {
            RT_ResManager.UnloadAnimResource(path);
        }
        #endregion

        /// <summary>
        /// Shadow objects keyed by id. Adding under an existing id replaces the stored object, and
        /// a null shadow is ignored.
        /// </summary>
        private static Dictionary<string, GameObject> modelShadowList = new Dictionary<string, GameObject>();
        public static void AddModelShadow(string _id, GameObject shodow)
        {
            if (shodow == null) return;
            if (modelShadowList.ContainsKey(_id))
            {
                modelShadowList[_id] = shodow;
                return;
            }
            modelShadowList.Add(_id, shodow);
        }
        /// <summary>
        /// Unknown ids and destroyed shadows are skipped.
        /// </summary>
        public static void SetModelShadowActive(string _id, bool state)
        {
            if (modelShadowList.ContainsKey(_id) && modelShadowList[_id] != null)
            {
                modelShadowList[_id].SetActive(state);
            }
        }

        #region RT_UI_UIPlotsection

        /// <summary>
        /// Forwards to Lua only once the instance exists; HidePlotSection works the same way.
        /// </summary>
        public static void ShowPlotSection(int _AnimID)
        {
            if (m_Instance != null)
            {
                m_Instance._ShowPlotSection(_AnimID);
            }
        }

        void _ShowPlotSection(int _AnimID)
        {
          
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.ShowPlotSection", _AnimID);
            }
        }
        public static void HidePlotSection(int _AnimID)
        {
            if (m_Instance != null)
            {
                m_Instance._HidePlotSection(_AnimID);
            }
        }

        void _HidePlotSection(int _AnimID)
        {
            
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("RTALuaAssist.HidePlotSection", _AnimID);
            }
        }

        #endregion
    }
}
