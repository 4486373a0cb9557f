/*
 * Builds a stage of character copies for real-time animation playback and tracks dialogue bubbles
 * that follow those copies on screen. Init stores the controller whose settings the add methods
 * read. AddPlayerRole and AddOtherPlayer resolve an animator controller path and pass it to
 * AddExistGameObject, which clones the model under a new root, moves its renderers to the
 * StoryCharacter layer and records their old layers. GetCharGO looks characters up by ID for
 * shadows and bubbles, and Clear tears the stage down and restores the layers. A bubble goes
 * through reservation (ShowDiaBubble), attachment (OnBubbleCreated), per-frame placement in
 * LateUpdate and release into a reuse pool (OnBubbleDeleted).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TalnoRa.Cheaper;
using UnityEngine.UI;
namespace RealTimeAnim
{
    public class RT_StageManager : MonoBehaviour
    {
        /// <summary>
        /// Original layer of each renderer GameObject that AddExistGameObject moved to
        /// StoryCharacter. Clear writes these layers back.
        /// </summary>
        public Dictionary<GameObject, int> changeLayerMap = new Dictionary<GameObject, int>();

        RT_AnimController m_Anim;
        /// <summary>
        /// Stage copies keyed by character ID. An ID can be added only once until Clear empties the
        /// map.
        /// </summary>
        Dictionary<string, ExistGOInfo> m_ExistGOList = new Dictionary<string, ExistGOInfo>();
        /// <summary>
        /// Objects registered by AddInsGO. The dictionary is created on first use, and Clear
        /// deactivates its objects but keeps the entries.
        /// </summary>
        Dictionary<string, GameObject> m_InsDict;

        /// <summary>
        /// Released bubble records waiting to be reused by ShowDiaBubble.
        /// </summary>
        private Queue<DiaBubbleData> m_BubblePool = new Queue<DiaBubbleData>();
        /// <summary>
        /// Live bubbles keyed by the ID that ShowDiaBubble hands out. LateUpdate repositions each
        /// one every frame.
        /// </summary>
        private Dictionary<int, DiaBubbleData> m_BubbleDict = new Dictionary<int, DiaBubbleData>();

        /// <summary>
        /// Canvas reference size shared by every bubble and every instance. It is looked up once
        /// and then kept.
        /// </summary>
        static float canvasWidth = 0;
        static float canvasHeight = 0;

        /// <summary>
        /// Pairs a source model with the root of its stage copy. m_ResetPos decides whether Clear
        /// moves the source's NavMeshAgent to the copy's pose.
        /// </summary>
        private class ExistGOInfo
        {
            public bool m_ResetPos;
            public GameObject m_GOIns;
            public GameObject m_OldGO; 
        }

        /// <summary>
        /// One dialogue bubble: the character and line it belongs to, the character root it
        /// follows, its UI transform once created, and a world-space offset.
        /// </summary>
        internal class DiaBubbleData
        {
            public int m_ID;
            public int m_DiaID;
            public string m_CharID;
            public Transform m_TargetTrans;
            public Transform m_BubbleTrans;
            public Vector3 m_Offset;

            /// <summary>
            /// Drops the transform references before the record returns to the pool. The IDs and
            /// offset are overwritten when the record is reused.
            /// </summary>
            public void Clear()
            {
                m_TargetTrans = null;
                m_BubbleTrans = null;
            }

            public void UpdateBubble(Camera _Cam)
            {
                if (_Cam == null)
                {
                    return;
                }
                if (m_BubbleTrans == null || m_TargetTrans == null)
                {
                    return;
                }
                // The reference resolution is read from the storylayer_bubble CanvasScaler only
                // while the cached size is zero. Because the fallbacks below are stored in the
                // statics, a missing canvas is not searched for again.
                if (canvasWidth == 0 || canvasHeight == 0)
                {
                    GameObject canvas = GameObject.Find("storylayer_bubble");
                    if (canvas != null)
                    {
                        CanvasScaler cs = canvas.GetComponent<CanvasScaler>();
                        if (cs != null)
                        {
                            canvasWidth = cs.referenceResolution.x;
                            canvasHeight = cs.referenceResolution.y;
                        }
                    }
                }
                if (canvasWidth == 0)
                {
                    canvasWidth = 960;
                }
                if (canvasHeight == 0)
                {
                    canvasHeight = 640;
                }
                // Viewport coordinates run from 0 to 1. Subtracting 0.5 centres them, and scaling
                // by the reference size gives canvas-local units: with 960x640, a target at
                // viewport (0.75, 0.5) lands at (240, 0). The z value stays the camera distance
                // minus 0.5.
                Vector3 pos = _Cam.WorldToViewportPoint(this.m_TargetTrans.position + this.m_Offset) - Vector3.one * 0.5f;
                pos.x *= canvasWidth;
                pos.y *= canvasHeight;
                this.m_BubbleTrans.localPosition = pos;
            }
        }

        /// <summary>
        /// Next bubble ID, shared across all instances. GetBubbleID post-increments it.
        /// </summary>
        static int staticBubbleID = 1;

        public void Init(RT_AnimController _Ctrl)
        {
            this.m_Anim = _Ctrl;
            // Must run before the add methods, which read settings from m_Anim. Resetting the
            // counter means the first bubble after Init gets ID 0.
            staticBubbleID = 0;
        }

        /// <summary>
        /// 添加主角
        /// </summary>
        /// <param name="_GO"></param>
        public void AddPlayerRole(GameObject _GO)
        {
            // Nothing happens when the controller wants no player role or when the model is null.
            if (!m_Anim.m_NeedPlayerRole)
            {
                return;
            }
            if (_GO == null)
            {
                return;
            }
            string m_AnimController = string.Empty;
            // The model name must contain an underscore, because Substring takes the text before
            // the first one.
            int l_CharIndex = _GO.name.IndexOf('_');
            string l_CharID = _GO.name.Substring(0, l_CharIndex);
            Animator l_Animator = _GO.GetComponent<Animator>();
            RuntimeAnimatorController l_Animctrl = null;
            if (null == l_Animator)
            {
                Debug.LogError("Player Animator Controller is Null, RT_StageManager is die!");
                return;
            }
            l_Animctrl = l_Animator.runtimeAnimatorController;
            string sName = string.Empty;
            if (null == l_Animctrl)
            {
                Debug.LogError("Player Animator Controller is Null, RT_StageManager is die!");
                return;
            }
            sName = l_Animctrl.name;
            // Picks the first entry whose trimmed model ID occurs anywhere in the controller
            // asset's name. For example, the name "ab_7_ctrl" matches model ID " 7 ". If no entry
            // matches, the path stays empty and AddExistGameObject loads no controller.
            foreach (var item in m_Anim.m_PlayerAnimPath)
            {
                string m_ID = item.m_PlayerModleID.Trim();
                if (sName.IndexOf(m_ID) >= 0)
                {
                    m_AnimController = item.m_PlayerAnimPath;

                    break;
                }
            }

            // Registers the copy under m_PlayerRoleID. If that ID is already taken,
            // AddExistGameObject returns false and the lookup below finds the earlier copy.
            AddExistGameObject(_GO, m_Anim.m_PlayerRoleID, m_AnimController, m_Anim.m_ResetPos);
            // The shadow registered is the stage copy's, the one the timeline shows.
            Transform l_BodyTR = GetCharGO(m_Anim.m_PlayerRoleID).transform.GetChild(0).FindChild("Body");
            if (l_BodyTR!=null)
            {
                Body l_BodyTS = l_BodyTR.GetComponent<Body>();
                if (l_BodyTS != null && l_BodyTS.BlackShadow != null)
                {
                    RT_Assist.AddModelShadow(m_Anim.m_PlayerRoleID, l_BodyTS.BlackShadow.gameObject);
                }
            }

        }
        public void AddOtherPlayer(GameObject _GO, int index)
        {
            // Returns early when there is no per-player animation list or no model.
            if (m_Anim.m_PlayerAnimList == null)
            {
                return;
            }
            if (_GO == null)
            {
                return;
            }
            string m_AnimController = string.Empty;
            int l_CharIndex = _GO.name.IndexOf('_');
            string l_CharID = _GO.name.Substring(0, l_CharIndex);

            Animator l_Animator = _GO.GetComponent<Animator>();
            RuntimeAnimatorController l_Animctrl = null;
            if (null == l_Animator)
            {
                Debug.LogError("Player Animator Controller is Null, RT_StageManager is die!");
                return;
            }
            l_Animctrl = l_Animator.runtimeAnimatorController;
            string sName = string.Empty;
            if (null == l_Animctrl)
            {
                Debug.LogError("Player Animator Controller is Null, RT_StageManager is die!");
                return;
            }
            sName = l_Animctrl.name;
            // Only the group at position index is searched. An index outside the list leaves the
            // path empty.
            for (int i = 0; i < m_Anim.m_PlayerAnimList.Count; i++)
            {
                if (i == index)
                {
                    PlayGroupAnim l_AnimGroup = m_Anim.m_PlayerAnimList[i];

                    foreach (var item in l_AnimGroup.m_PlayerAnimPath)
                    {
                        string m_ID = item.m_PlayerModleID.Trim();
                        if (sName.IndexOf(m_ID) >= 0)
                        {
                            m_AnimController = item.m_PlayerAnimPath;
                            break;
                        }
                    }
                }
            }

            // The ID is the player role ID with 1 + index appended as text, so role ID "P" with
            // index 0 gives "P1".
            AddExistGameObject(_GO, m_Anim.m_PlayerRoleID + (1 + index), m_AnimController, m_Anim.m_ResetPos);
            // The shadow registered is the stage copy's, the one the timeline shows.
            Transform l_BodyTR = GetCharGO(m_Anim.m_PlayerRoleID + (1 + index)).transform.GetChild(0).FindChild("Body");
            if (l_BodyTR != null)
            {
                Body l_BodyTS = l_BodyTR.GetComponent<Body>();
                if (l_BodyTS != null && l_BodyTS.BlackShadow != null)
                {
                    RT_Assist.AddModelShadow(m_Anim.m_PlayerRoleID + (1 + index), l_BodyTS.BlackShadow.gameObject);
                }
            }
        }
        /// <summary>
        /// Returns false on a null model or on an ID that is already in use. An empty ID falls back
        /// to the model's name.
        /// </summary>
        public bool AddExistGameObject(GameObject _GO, string _ID, string _AnimPath, bool _ResetPos)
        {
            if (_GO == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(_ID))
            {
                _ID = _GO.name;
            }
            if (m_ExistGOList.ContainsKey(_ID))
            {
                Debug.Log("GO name clashed :" + _GO.name);
                return false;
            }

            // The copy is built under a fresh root named by the ID, so GetCharGO returns this root
            // and the cloned model is its first child.
            GameObject _Ins = new GameObject(_ID);
            GameObject _Body = (GameObject)Object.Instantiate(_GO);
            _Body.name = _GO.name;
            _Body.transform.SetParent(_Ins.transform);
            _Body.transform.localPosition = Vector3.zero;
            _Body.transform.localRotation = Quaternion.identity;
            // The clone is detached from the source's parents, so it gets the product of the
            // source's scales up that parent chain.
            _Body.transform.localScale = GetRoleScale(_GO);
            ExistGOInfo _Info = new ExistGOInfo();
            _Info.m_OldGO = _GO;
            _Info.m_GOIns = _Ins;

            Renderer[] _Renders = _Ins.GetComponentsInChildren<Renderer>();
            foreach (var _One in _Renders)
            {
                // Each renderer under the copy has its layer recorded before the layer is
                // switched, and Clear restores the layers from this map.
                changeLayerMap.Add(_One.gameObject, _One.gameObject.layer);
                _One.gameObject.layer = LayerMask.NameToLayer("StoryCharacter");
            }

            if (!string.IsNullOrEmpty(_AnimPath))
            {
                Animator anim = _Ins.GetComponentInChildren<Animator>();
                if (anim != null)
                {
                    // The loader key is the given path minus its last three characters,
                    // lowercased.
                    var controller = BundleLoaderManager.Instance.GetSync(_AnimPath.Substring(0, _AnimPath.Length - 3).ToLower()) as RuntimeAnimatorController;

                    BundleLoaderManager.Instance.GetAsync(_AnimPath.Substring(0, _AnimPath.Length - 3).ToLower(), delegate (Object asset)
                    {
                        
                        // The async callback replaces the clone's controller once the asset
                        // arrives. A null asset leaves the clone's controller unchanged.
                        if (null != asset)
                        {
                            anim.runtimeAnimatorController = asset as RuntimeAnimatorController;
                        }
                    });

                }

            }

            Transform toptext = _Ins.transform.FindChild("toptext");
            if (toptext != null)
            {
                toptext.gameObject.SetActive(false);
            }

            _Info.m_ResetPos = _ResetPos;
            this.m_ExistGOList.Add(_ID, _Info);
            // Parenting to the stage comes last. SetParent keeps the world pose by default, so the
            // copy stays where it was built.
            _Info.m_GOIns.transform.SetParent(this.transform);
            return true;
        }


        #region 解决目前编辑器中都是用unity3d 轴做转换导致读取GameObject坐标出错。
        public Vector3 GetRoleScale(GameObject _GO)
        {
            if (null == _GO)
            {
                Debug.LogError("GetRoleScale gameObject is null");
            }
            // Starts from the object's own local scale and folds in the scale of each ancestor.
            Vector3 l_Scale = _GO.transform.localScale;
            return GetParentScale(_GO, l_Scale);
        }

        public Vector3 GetParentScale(GameObject _GO, Vector3 _scale)
        {
            Vector3 l_Scale = _scale;
            // Multiplies component-wise by each parent's local scale, recursing up to the root and
            // ignoring rotation. For example, local (1,1,1) with parent (2,2,2) and grandparent
            // (0.5,1,1) gives (1,2,2).
            if (null != _GO.transform.parent)
            {
                l_Scale.x = l_Scale.x * _GO.transform.parent.localScale.x;
                l_Scale.y = l_Scale.y * _GO.transform.parent.localScale.y;
                l_Scale.z = l_Scale.z * _GO.transform.parent.localScale.z;
                l_Scale = GetParentScale(_GO.transform.parent.gameObject, l_Scale);
            }
            return l_Scale;
        }

        #endregion

        /// <summary>
        /// Adopts an existing object as it is, with no copy and no layer change: it is renamed to
        /// the ID and parented to the stage. A duplicate ID returns false.
        /// </summary>
        public bool AddInsGO(GameObject _GO, string _ID)
        {
            if (_GO == null)
            {
                return false;
            }

            if (m_InsDict == null)
            {
                m_InsDict = new Dictionary<string, GameObject>();
            }
            if (m_InsDict.ContainsKey(_ID))
            {
                Debug.Log("GO name clashed:" + _ID);
                return false;
            }
            _GO.name = _ID;
            _GO.transform.SetParent(this.transform);
            m_InsDict.Add(_ID, _GO);
            return true;
        }
        public void Clear()
        {
            // Copies are destroyed before the layers are restored. Destroy is deferred to the end
            // of the frame, so the recorded renderers can still be written in the loop below.
            if (m_ExistGOList != null && m_ExistGOList.Count > 0)
            {
                foreach (var _Info in this.m_ExistGOList.Values)
                {
                    if (_Info != null && _Info.m_GOIns != null)
                    {
                        // For a source not marked to reset, the NavMeshAgent on the source or its
                        // parents is stopped and cleared. It is then moved to the copy root's
                        // final position and rotation while its object is inactive.
                        if (!_Info.m_ResetPos)
                        {
                            UnityEngine.NavMeshAgent _agent = _Info.m_OldGO.GetComponentInParent<UnityEngine.NavMeshAgent>();
                            if (_agent != null)
                            {
                                _agent.Stop();
                                _agent.ResetPath();
                                //goto to correct pos hopefully.
                                _agent.gameObject.SetActive (false);
                                _agent.transform.position = _Info.m_GOIns.transform.position;
                                _agent.transform.rotation = _Info.m_GOIns.transform.rotation;
                                _agent.gameObject.SetActive(true);
                                //end goto correct pos
                            }
                        }
                        Destroy(_Info.m_GOIns);
                    }
                }
                m_ExistGOList.Clear();
            }

            // AddInsGO objects are only deactivated. The dictionary keeps them, so GetCharGO still
            // returns them and their IDs cannot be added again.
            if (m_InsDict != null && m_InsDict.Count > 0)
            {
                foreach (var _Pair in this.m_InsDict)
                {
                    if(_Pair.Value!=null)
                    {
                        _Pair.Value.SetActive(false);
                    }
                }
            }

            // The map is emptied after the layers are restored, so it only holds renderers of
            // the current stage copies.
            foreach(var One in changeLayerMap.Keys)
            {
                GameObject _GO = (GameObject)One;
                int _Layer = changeLayerMap[_GO];
                _GO.layer = _Layer;
            }
            changeLayerMap.Clear();
           
        }

        /// <summary>
        /// Stage copies win over AddInsGO objects with the same ID. Unknown or empty IDs give null.
        /// </summary>
        public GameObject GetCharGO(string _ID)
        {
            if (string.IsNullOrEmpty(_ID))
            {
                return null;
            }
            ExistGOInfo _Info;
            if (m_ExistGOList != null && m_ExistGOList.Count > 0)
            {
                
                if (m_ExistGOList.TryGetValue(_ID, out _Info))
                {
                    return _Info.m_GOIns;                  
                }
            }
            GameObject _GO = null;
            if (m_InsDict == null || !m_InsDict.TryGetValue(_ID, out _GO))
            {
                _GO = null;
            }            
            return _GO;            
        }

        /// <summary>
        /// Returns the current counter and then advances it, so consecutive bubbles get consecutive
        /// IDs.
        /// </summary>
        static int GetBubbleID()
        {
            return staticBubbleID++;
        }

        /// <summary>
        /// Reserves a bubble record that follows the character's stage object and returns its ID
        /// through _BubbleID, or -1 when the character is unknown. OnBubbleCreated attaches the UI
        /// transform later, and UpdateBubble skips the record until then.
        /// </summary>
        public void ShowDiaBubble(string _CharID, int _DiaID, Vector3 _Offset, out int _BubbleID)
        {
            _BubbleID = -1;
            if (string.IsNullOrEmpty(_CharID))
            {
                return;
            }
            GameObject _CharGO = GetCharGO(_CharID);
            if (_CharGO == null)
            {
                Debug.Log("ShowDiaBubble  CharGO  == null  ");
                return;
            }
            DiaBubbleData _Data = null;
            // Reuses a pooled record when one is available.
            if (this.m_BubblePool.Count < 1)
            {
                _Data = new DiaBubbleData();
            }
            else
            {
                _Data = this.m_BubblePool.Dequeue();
            }
            if (_Data == null)
            {
                Debug.Log(" ShowDiaBubble  data  == null  ");
                return;
            }
            _BubbleID = GetBubbleID();
            _Data.m_CharID = _CharID;
            _Data.m_DiaID = _DiaID;
            // The bubble follows the root returned by GetCharGO, shifted in world space by
            // _Offset.
            _Data.m_TargetTrans = _CharGO.transform;
            _Data.m_Offset = _Offset;
            this.m_BubbleDict.Add(_BubbleID, _Data);
        }

        /// <summary>
        /// Links a created UI transform to a reserved ID. Negative or unknown IDs and null
        /// transforms are ignored.
        /// </summary>
        public void OnBubbleCreated(int _ID, Transform _BubbleTrans)
        {
            if (_ID < 0 || _BubbleTrans == null)
            {
                return;
            }
            DiaBubbleData _Data = null;
            if (!this.m_BubbleDict.TryGetValue(_ID, out _Data))
            {
                return;
            }
            _Data.m_BubbleTrans = _BubbleTrans;
        }

        /// <summary>
        /// Searches the live bubbles one by one for this character and line, returning -1 if there
        /// is none. If several match, the one returned depends on dictionary order.
        /// </summary>
        public int GetBubbleID(string _CharID, int _DiaID)
        {
            if (string.IsNullOrEmpty(_CharID))
            {
                return -1;
            }
            foreach (var _One in this.m_BubbleDict)
            {
                if (_One.Value.m_CharID == _CharID && _One.Value.m_DiaID == _DiaID)
                {
                    return _One.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// Removes the bubble from the live set and pools its record. The UI object itself is not
        /// touched here.
        /// </summary>
        public void OnBubbleDeleted(int _ID)
        {
            if (_ID < 0)
            {
                return;
            }
            DiaBubbleData _Data = null;
            if (!this.m_BubbleDict.TryGetValue(_ID, out _Data))
            {
                return;
            }
            this.m_BubbleDict.Remove(_ID);
            _Data.Clear();
            this.m_BubblePool.Enqueue(_Data);
        }

        /// <summary>
        /// Runs after animation each frame, so bubbles track the characters' final poses. Nothing
        /// happens without a controller, a camera controller or a camera.
        /// </summary>
        void LateUpdate()
        {
            if (this.m_Anim == null || this.m_Anim.m_CamCtrl == null)
            {
                return;
            }
            Camera _Cam = this.m_Anim.m_CamCtrl.CurrentCamera();
            if (_Cam != null && this.m_BubbleDict.Count > 0)
            {
                foreach (var _Data in this.m_BubbleDict.Values)
                {
                    _Data.UpdateBubble(_Cam);
                }

            }
        }

    }
}
