/*
 * Runs a screen-attached particle effect on a daily schedule, plus a separate player effect that
 * can be loaded and revoked by path. SetData supplies a date range, a daily start time and
 * play/pause lengths in seconds; SetInstance loads the particle object from the pool, and OnLoaded
 * or Start positions it and sets the phase. FixedUpdate then steps the CycleTime state machine
 * each tick and re-runs the date and time checks about every 300 seconds. The player effect path
 * (RevokeEffect, GetResByPath, OnPlayerEffLoaded) shares only this transform and the pool.
 */
using System;
using UnityEngine;
using TalnoRa.Cheaper;

public class EnvironmentParticle : MonoBehaviour {
    /// <summary>
    /// Path of the last requested player effect; empty means no effect is wanted, which
    /// OnPlayerEffLoaded uses to discard late arrivals.
    /// </summary>
    private string prepath = string.Empty;

    //开关
    private bool m_DayKey;

    private CycleTag m_cycleTag;
    private GameObject m_screenParticle;
    private ParticleSystem[] m_particleComponents;
    private DateTime m_startDate;
    private DateTime m_endDate;
    private float m_sustainedTime;
    private float m_intervalTime;

    public enum CycleTag {
        downoutside,
        sustained,
        interval
    }

    void Start() {
        // Nothing to set up until OnLoaded delivers the particle object; OnLoaded runs the same
        // setup itself.
        if (null == m_screenParticle) {
            return;
        }

        InitParticleData();
        if (JudgeDayKey()) {
            JudgeTimeKey();
        }
    }
    void OnEnable() {
        // Resumes playback after re-enabling only if the schedule is inside the date range and in
        // a play phase.
        if (m_DayKey && m_cycleTag == CycleTag.sustained) {
            PlayParticles();
        }

    }
    void OnDisable() {
        StopParticles();
    }

    private ParticleSystem _playereffect;
    private GameObject resplayereffect;
    public void RevokeEffect(bool state, string path="") {
        if (state) {
            // Same path with a live effect just restarts it instead of loading a second copy.
            if (_playereffect && path == prepath) {
                _playereffect.Stop(false);
                _playereffect.Play(false);
                return;
            }
            GetResByPath(path);
            // Set right after the request so the asynchronous callback sees a non-empty path and
            // keeps the result.
            prepath = path;
            //加载特效；
        } else {
            if (_playereffect != null) {
                _playereffect.Stop(false);
            }

            CheaperPoolManager.Instance.Recycle(resplayereffect);
            _playereffect = null;
            resplayereffect = null;
            // Clearing the path makes any load still in flight be recycled unshown when it
            // completes.
            prepath = string.Empty;
            //销毁特效；
        }
    }
    public void GetResByPath(string path) {
        CheaperPoolManager.Instance.Get(path
                                       , OnPlayerEffLoaded
                                       , GameAssetType.None);
    }
    void OnPlayerEffLoaded(UnityEngine.Object result) {
        if (!result) {
            Debug.LogError("OnPlayerEffLoaded Particle load asset failed");
            return;
        }
        // Revoked while it was loading: it goes back to the pool unshown.
        if (string.IsNullOrEmpty(prepath)) {
            CheaperPoolManager.Instance.Recycle(result);
            return;
        }

        // A previously loaded effect is returned to the pool before being replaced.
        if (resplayereffect != null) {
            CheaperPoolManager.Instance.Recycle(resplayereffect);
        }
        resplayereffect = result as GameObject;
        resplayereffect.transform.SetParent(transform);
        resplayereffect.transform.localPosition = new Vector3(0, 5.5F, 6.4F);
        resplayereffect.transform.localEulerAngles = new Vector3(55, 0, 224);

        _playereffect = resplayereffect.GetComponentInChildren<ParticleSystem>();
        _playereffect.Play(false);
    }
    void FixedUpdate() {
        if (!enabled) {
            return;
        }
        // A zero play length, as left by Reset, keeps the component idle.
        if (null == m_screenParticle || 0 == m_sustainedTime) {
            return;
        }

        m_functionTickTime += UnityEngine.Time.deltaTime;
        // Time.deltaTime inside FixedUpdate is the fixed step, so this re-validates date and phase
        // roughly every 300 seconds of play time.
        if (m_functionTickTime > 300) {
            m_functionTickTime = 0f;
            if (JudgeDayKey()) {
                JudgeTimeKey();
            }
        }

        if (m_DayKey) {
            CycleTime();
        }
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    /// <param name="startTime"></param>
    /// <param name="sustainedTime"></param>
    /// <param name="intervalTime"></param>
    public void SetData(string startDate, string endDate, string startTime, string sustainedTime, string intervalTime) {
        // Start date and daily start time are joined into one DateTime; lengths are in seconds,
        // matching deltaTime and TotalSeconds.
        m_startDate = Convert.ToDateTime(startDate + " " + startTime);
        // The end date is padded to 23:59:59 so the whole last day counts as in range.
        m_endDate = Convert.ToDateTime(endDate + " 23:59:59");
        m_sustainedTime = float.Parse(sustainedTime);
        m_intervalTime = float.Parse(intervalTime);
    }
    public void Reset() {
        if (m_screenParticle != null) {
            Recycle();
        }

        // With the object and arrays gone and the play length zero, FixedUpdate and the play/stop
        // helpers do nothing.
        m_screenParticle = null;
        m_particleComponents = null;
        m_sustainedTime = 0;
        m_intervalTime = 0;
        m_DayKey = false;
    }

    /// <summary>
    /// True only while now lies within m_startDate..m_endDate inclusive; the result is also kept in
    /// m_DayKey, which gates CycleTime. Outside the range the particles are stopped.
    /// </summary>
    bool JudgeDayKey() {
        int DayF = DateTime.Compare(DateTime.Now, m_startDate);
        int DayE = DateTime.Compare(DateTime.Now, m_endDate);

        if (DayF < 0 || DayE > 0) {
            m_DayKey = false;
            StopParticles();
        } else {
            m_DayKey = true;
        }
        return m_DayKey;
    }

    void JudgeTimeKey() {
        float startTime;
        float endTime;
        float nowTime;

        float oneCyckleTime;
        float cycleMargin;
        startTime = float.Parse(m_startDate.TimeOfDay.TotalSeconds.ToString());
        endTime = float.Parse(m_endDate.TimeOfDay.TotalSeconds.ToString());
        nowTime = float.Parse(DateTime.Now.TimeOfDay.TotalSeconds.ToString());
        // Example: play 10 and pause 20 give a 30-second cycle.
        oneCyckleTime = m_sustainedTime + m_intervalTime;
        //current time is less then startTime
        if (nowTime < startTime) {
            m_cycleTag = CycleTag.downoutside;
            // Negative count of seconds until start; CycleTime counts it up to zero and then
            // begins playing.
            m_timeCount = nowTime - startTime;
            StopParticles();
        }
        //current time is greater then startTime ,less then endTime
        if (nowTime > startTime && nowTime < endTime) {
            // Example: 95 seconds after start, 95 % 30 = 5, below 10, so play with 5 seconds
            // already used; at 115 seconds, 25 leaves 15 seconds already spent in the pause.
            cycleMargin = (nowTime - startTime) % oneCyckleTime;
            if (cycleMargin < m_sustainedTime) {
                m_cycleTag = CycleTag.sustained;
                m_timeCount = cycleMargin;
                PlayParticles();
            } else {
                //开始间隔；
                m_cycleTag = CycleTag.interval;
                m_timeCount = cycleMargin - m_sustainedTime;
                StopParticles();
            }
        }
    }
    private float m_functionTickTime;
    private float m_timeCount;
    void CycleTime() {
        switch (m_cycleTag) {
            //Downoutside to Sustained
            case CycleTag.downoutside:
                m_timeCount += Time.deltaTime;
                if (m_timeCount >= 0) {
                    PlayParticles();
                    m_timeCount = 0f;
                    m_cycleTag = CycleTag.sustained;
                }
                break;

            //Sustained to Interval: stop particles
            case CycleTag.sustained:
                m_timeCount += Time.deltaTime;
                // When the pause length is zero the timer just restarts and particles keep playing
                // without a stop.
                if (m_timeCount > m_sustainedTime) {
                    m_timeCount = 0f;
                    if (m_intervalTime != 0) {
                        StopParticles();
                        m_cycleTag = CycleTag.interval;
                    }
                }
                break;

            //Interval to Sustained: start particles
            case CycleTag.interval:
                m_timeCount += Time.deltaTime;
                if (m_timeCount > m_intervalTime) {
                    m_timeCount = 0f;
                    PlayParticles();
                    m_cycleTag = CycleTag.sustained;
                }
                break;
        }
    }
    /// <summary>
    /// Reparents the loaded object under this transform at a fixed offset and tilt, and caches its
    /// child systems for play and stop.
    /// </summary>
    void InitParticleData() {
        m_screenParticle.transform.SetParent(transform);
        m_screenParticle.transform.localPosition = new Vector3(0, 5.5F, 6.4F);
        m_screenParticle.transform.localEulerAngles = new Vector3(55, 0, 224);
        m_particleComponents = m_screenParticle.GetComponentsInChildren<ParticleSystem>();
    }
    void PlayParticles() {
        // Disabled components never start playback; OnEnable restarts it when needed.
        if (!enabled) {
            return;
        }
        if (m_particleComponents == null) {
            return;
        }
        for (int i = 0; i < m_particleComponents.Length; i++) {
            // Destroyed child systems compare equal to null in Unity and are skipped.
            if (null == m_particleComponents[i]) {
                continue;
            }
            m_particleComponents[i].Play(false);
        }
    }
    void StopParticles() {
        if (m_particleComponents == null) {
            return;
        }
        for (int i = 0; i < m_particleComponents.Length; i++) {
            if (null == m_particleComponents[i]) {
                continue;
            }
            m_particleComponents[i].Stop(false);
        }
    }

    public void SetInstance(string path) {
        CheaperPoolManager.Instance.Get(path
                                       , OnLoaded
                                       , GameAssetType.None);
    }
    void OnLoaded(UnityEngine.Object result) {
        if (!result) {
            Debug.LogError("Environment Particle load asset failed");
            return;
        }

        // A replaced particle object is released through RecycleAndDestroy before the new one
        // takes over.
        if (m_screenParticle != null) {
            Recycle();
        }
        m_screenParticle = result as GameObject;
        InitParticleData();
        // Phase is set as soon as the object arrives, so effects show without waiting for the
        // 300-second recheck.
        if (JudgeDayKey()) {
            JudgeTimeKey();
        }
    }
    void Recycle() {
        CheaperPoolManager.Instance.RecycleAndDestroy(m_screenParticle);
    }
}
