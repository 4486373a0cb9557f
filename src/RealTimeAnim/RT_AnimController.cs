/*
 * Plays a timeline cutscene by stepping enumerators by hand from Update rather than with
 * StartCoroutine. PlayAnim stores the finish callback and sets m_Runner to __Player, which waits
 * for RT_ResManager to load, initialises the stage and config, then plays a copy of the
 * USSequencer prefab until it completes and tears down the stage and resources. When m_Runner
 * ends, OnFinish notifies the camera, deactivates the object, fires the callback and unloads
 * _Path. StartQTE can run a second enumerator in the same Update, which changes Time.timeScale
 * until player input, a timeout or the end of the animation.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using RealTimeAnim;
using TalnoRa.Cheaper;

namespace RealTimeAnim
{
    [Serializable]
    public class PlayGroupAnim
    {
        public List<RT_AnimController.CharactorACPath> m_PlayerAnimPath;
    }

    public class RT_AnimController : MonoBehaviour
    {
        [Serializable]
        public class CharactorACPath
        {
            public string m_PlayerModleID = string.Empty;
            public string m_PlayerAnimPath = string.Empty;
        }



        public string m_PlayerRoleID = "Player";
        public bool m_NeedPlayerRole;

        public bool m_ResetPos;

        public List<CharactorACPath> m_PlayerAnimPath;
        public List<PlayGroupAnim> m_PlayerAnimList;
        /// <summary>
        /// 自动加载自己所带的资源
        /// </summary>
        public RT_ResManager m_Res;

        /// <summary>
        /// 动画配置
        /// </summary>
        public RT_StageConfig m_StageConfig;

        /// <summary>
        /// 包含场景资源与场景初始化
        /// </summary>
        public RT_StageManager m_Stage;

        public RT_CamerasController m_CamCtrl;

        public WellFired.USSequencer m_USSeq;

        WellFired.USSequencer m_SeqInstance;

        public string _Path;

        /// <summary>
        /// PlayAnim sets this false; OnFinish and Skip set it true, and Skip does so before the
        /// sequence has actually ended.
        /// </summary>
        public bool IsFinished { get; private set; }

		public int State { get; private set;} 

        /// <summary>
        /// OnFinish invokes this once and then clears it, so it is not called twice for one run.
        /// </summary>
        System.Action<RT_AnimController> delegateOnAnimFinish;
        /// <summary>
        /// Update advances these by hand, one step per frame; null means nothing is running. Update
        /// only runs while the object is active and enabled.
        /// </summary>
        IEnumerator m_Runner, m_QTERunner;

        /// <summary>
        /// Each reference left empty in the inspector is looked up among the children. A failed
        /// lookup leaves it null, which __Player tolerates for everything except m_StageConfig,
        /// which it calls without a check.
        /// </summary>
        void Start()
        {
            if (!m_Res)
            {
                m_Res = GetComponentInChildren<RT_ResManager>();
            }

            if (!m_StageConfig)
            {
                m_StageConfig = GetComponentInChildren<RT_StageConfig>();
            }

            if (!m_Stage)
            {
                m_Stage = GetComponentInChildren<RT_StageManager>();
            }

            if (!m_CamCtrl)
            {
                m_CamCtrl = GetComponentInChildren<RT_CamerasController>();
            }
        }

        /// <summary>
        /// Only builds the enumerator; the first step runs in the next Update. Calling it again
        /// replaces the runner and callback of any run in progress.
        /// </summary>
        public void PlayAnim(GameObject _Role, System.Action<RT_AnimController> _OnFinish)
        {
            delegateOnAnimFinish = _OnFinish;

            // The object must be active, or Update would never step the runner.
            if (!gameObject.activeInHierarchy)
            {
                gameObject.SetActive(true);
            }

            enabled = true;
            m_Runner = __Player(_Role);
            IsFinished = false;
        }

        /// <summary>
        /// Steps the main runner and then the QTE runner each frame. With nothing to run, it
        /// disables itself and closes any open QTE.
        /// </summary>
        public void Update()
        {
            if (m_Runner == null)
            {
                enabled = false;

                if (m_QTERunner != null)
                {
                    OnQTEEnd();
                    m_QTERunner = null;
                }
                return;
            }

            // MoveNext runs __Player up to its next yield; false means the method has returned.
            if (!m_Runner.MoveNext())
            {
                m_Runner = null;
                OnFinish();
            }

            if (m_QTERunner != null)
            {
                if (!m_QTERunner.MoveNext())
                {
                    m_QTERunner = null;
                    OnQTEEnd();
                }
            }
        }

        IEnumerator __Player(GameObject _Role)
        {
            #region 加载

            // Loading starts only from the Non state, so a load already started or finished is
            // reused; the loop waits while State is at or below Loading.
            if (m_Res != null && m_Res.State == (int)RT_ResManager.LoadState.Non)
            {
                m_Res.Load(this);
            }
            while (m_Res != null && m_Res.State <= (int)RT_ResManager.LoadState.Loading)
            {
                yield return null;
            }
            #endregion

            #region 特效动画 剧情动画的初始化
            if (m_Stage != null)
            {
                m_Stage.Init(this);
                m_Stage.AddPlayerRole(_Role);
                // 拍电影用的
                if (RT_Assist.otherPlayers != null)
                {
                    for (int i = 0; i < RT_Assist.otherPlayers.Count; i++)
                    {
                        GameObject player = RT_Assist.otherPlayers[i];
                        m_Stage.AddOtherPlayer(player, i);
                    }

                    // The shared list is emptied after use, so these players join only this one
                    // animation.
                    RT_Assist.ClearOtherPlayer();
                }
            }

            m_StageConfig.OnStart(this);
            #endregion

            #region 播放动画

            // Each bare yield defers the next step by one frame, spreading setup, instantiation
            // and teardown over several frames.
            yield return null;

            // A new copy of the sequencer prefab is played and parented under this object, leaving
            // the prefab in m_USSeq unplayed.
            GameObject tmp = UnityEngine.Object.Instantiate(m_USSeq.gameObject) as GameObject;
            m_SeqInstance = tmp.GetComponent<WellFired.USSequencer>();

            yield return null;

            if (!m_SeqInstance.gameObject.activeInHierarchy)
            {
                m_SeqInstance.gameObject.SetActive(true);
            }
            m_SeqInstance.transform.SetParent(transform);

            RT_Assist.SetCurrentAnim(this, m_SeqInstance);

            if (m_CamCtrl != null)
            {
                m_CamCtrl.OnAnimStart();
            }

            m_SeqInstance.Play();

            // Skip jumps the timeline to its Duration, which is how this wait is cut short.
            while (!m_SeqInstance.IsComplete)
            {
                yield return null;
            }
            #endregion

            #region 销毁

            m_StageConfig.OnFinish(this);

            yield return null;

            if (m_Stage != null)
            {
                m_Stage.Clear();
            }

            yield return null;

            if (m_Res != null)
            {
                m_Res.OnAnimaFinish();
            }

            yield return null;

            #endregion
        }

        /// <summary>
        /// Deactivates the object before calling the callback, so the callback sees it inactive. If
        /// a QTE is still running, its UI is hidden and the time scale restored here because that
        /// QTE coroutine will not run again.
        /// </summary>
        void OnFinish()
        {
            if (m_CamCtrl != null)
            {
                m_CamCtrl.OnAnimFinish();
            }

            if (m_USSeq != null)
            {
                m_USSeq.StopAllCoroutines();
            }

            gameObject.SetActive(false);

            // QTE没有结束，发出信号
            if (m_QTEContinue)
            {
                if (m_QTERunner != null)
                {
                    m_QTERunner = null;
                }
                RT_Assist.QTEEnd();
                Time.timeScale = 1f;
            }

            if (delegateOnAnimFinish != null)
            {
                delegateOnAnimFinish(this);
                delegateOnAnimFinish = null;
            }

            // IsFinished is set only after the callback, so the callback sees it false unless Skip
            // already set it.
            IsFinished = true;
            RT_ResManager.UnloadAnimResource(_Path);
        }

        #region 动画控制 暂停 跳过 播放

        public void Pause()
        {
            if (m_SeqInstance != null)
            {
                m_SeqInstance.Pause();
            }
        }

        public void Continue()
        {
            if (m_SeqInstance != null)
            {
                m_SeqInstance.Play();
            }
        }

        /// <summary>
        /// 跳过时，直接停掉当前播放的动画
        /// </summary>
        public void Skip()
        {
            if (m_SeqInstance != null)
            {
                // A paused sequence is resumed before the jump so it is running when it reaches
                // its Duration.
                if (!m_SeqInstance.IsPlaying)
                {
                    m_SeqInstance.Play();
                }
                //（保险）以防万一，直接设置动画时间为最大值。
                m_SeqInstance.SkipTimelineTo(m_SeqInstance.Duration);
            }

            IsFinished = true;
        }
        #endregion

        #region QTE控制

        /// <summary>
        /// True while a QTE waits; player input and OnQTEEnd clear it, and OnFinish reads it to
        /// tell whether a QTE was cut off by the end of the animation.
        /// </summary>
        bool m_QTEContinue;
        /// <summary>
        /// QTE处理
        /// </summary>
        public bool StartQTE(float _TimeScale, float _Duration)
        {
            if (m_QTERunner != null)
            {
                return false;
            }

            if (!enabled)
            {
                return false;
            }

            m_QTEContinue = true;
            m_QTERunner = __QTERunner(_TimeScale, _Duration);
            return true;
        }

        public void OnQTE_PlayerInput()
        {
            m_QTEContinue = false;
        }

        void OnQTEEnd()
        {
            m_QTEContinue = false;
        }

        IEnumerator __QTERunner(float _TimeScale, float _Duration)
        {
            // The timeout uses real time because timeScale is being changed: with _TimeScale 0.2
            // and _Duration 3, slow motion lasts about 3 real seconds, not 15.
            float StartTime = Time.realtimeSinceStartup;

            Time.timeScale = _TimeScale;

            // 保险稳一帧
            yield return null;

            // Ends on player input, which clears m_QTEContinue, or once _Duration real seconds
            // have passed.
            while (m_QTEContinue)
            {
                if (Time.realtimeSinceStartup - StartTime < _Duration)
                {
                    yield return null;
                }
                else { break; }
            }

            // The timeout path and the input path both end here, closing the QTE and restoring
            // normal speed.
            RT_Assist.QTEEnd();

            // 播放真实时间
            Time.timeScale = 1f;
        }
        #endregion
    } 
}
