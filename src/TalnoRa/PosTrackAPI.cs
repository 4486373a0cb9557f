/*
 * Calls listeners when a GameObject has moved far enough in the x-z plane, checked from the shared
 * manager's Tick. PosTrackManager maps each target object to a TranckerTrans. Each TranckerTrans
 * groups listeners by their tick and distance limits into TrackCounter objects, and each counter
 * remembers the last reported position. Removal is deferred: RmvLsn only flags a tracker, and the
 * next Tick drops it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalnoRa
{
    internal class PosTrackManager : IDisposable, ITickable
    {
        
        private static PosTrackManager instance;

        public static PosTrackManager Instance
        {
            get { return instance ?? (instance = new PosTrackManager()); }
        }

        //tranker
        private readonly Dictionary<GameObject, TranckerTrans> trackers = new Dictionary<GameObject, TranckerTrans>(32); 

        private List<GameObject> rubbish = new List<GameObject>(8);
        
        /// <summary>
        /// distanceLimit arrives as an int and becomes a float in the tracker. A call made after
        /// RmvLsn but before the next Tick clears the removal flag, so the tracker's earlier
        /// listeners stay as well.
        /// </summary>
        public void AddLsn(GameObject target, Action<Vector3> action, int tickLimit = 1, int distanceLimit = 1)
        {
            TranckerTrans value;
            if (!trackers.TryGetValue(target, out value))
            {
                trackers.Add(target,new TranckerTrans(){trans = target.transform});
            }
            trackers[target].AddLsn(action, tickLimit, distanceLimit);
        }

        public void RmvLsn(GameObject target)
        {
            if (trackers.ContainsKey(target))
            {
                trackers[target].IsDisposable = true;
            }
        }

        public void Dispose()
        {
            trackers.Clear();
        }

        /// <summary>
        /// Flagged trackers are collected during enumeration and removed afterwards, because the
        /// dictionary cannot change while enumerated; they get no final tick.
        /// </summary>
        public void Tick(float deltaTime)
        {
            var e = trackers.GetEnumerator();
            while (e.MoveNext())
            {
                if (e.Current.Value.IsDisposable)
                {
                    rubbish.Add(e.Current.Key);
                }
                else
                {
                    e.Current.Value.Tick(deltaTime);
                }
            }
            int count = rubbish.Count;
            for (var i = 0; i < count; i++)
            {
                var item = rubbish[i];
                trackers.Remove(item);
            }
            rubbish.Clear();
        }
    }

    internal class TrackCounter
    {
        public int tickLimit;

        public float distanceLimit;

        public Action<Vector3> action;

        private int tickCount = 0;
        private Vector3 oldPos;
        /// <summary>
        /// After each fire, tickLimit calls are skipped, then every call checks until the target
        /// has moved at least distanceLimit; tickCount resets only on a fire. oldPos starts at the
        /// origin, so the first fire needs that distance from the origin.
        /// </summary>
        public void Tick(float deltaTime, Vector3 newPos)
        {
            if (tickCount < tickLimit)
            {
                tickCount += 1;
                return;
            }
            if (SimpleDistance(oldPos, newPos) < distanceLimit)
            {
                return;
            }
            oldPos = newPos;
            tickCount = 0;
            action(newPos);
        }

        /// <summary>
        /// Sums the x and z differences and ignores height: (1,5,0) to (3,0,-1) gives 2+1=3.
        /// </summary>
        private float SimpleDistance(Vector3 l, Vector3 r)
        {
            return Mathf.Abs(l.x - r.x) + Mathf.Abs(l.z - r.z);
        }
    }

    internal class TranckerTrans : IDisposable,ITickable
    {
        public bool IsDisposable { get; set; }

        public Transform trans;
        private readonly Dictionary<int, TrackCounter> trackConditions = new Dictionary<int, TrackCounter>(); 

        public void Dispose()
        {
            trackConditions.Clear();
        }

        public void Tick(float deltaTime)
        {
            var e = trackConditions.GetEnumerator();
            while (e.MoveNext())
            {
                e.Current.Value.Tick(deltaTime, trans.position);
            }
        }

        /// <summary>
        /// Listeners share a counter when (int)(tickLimit * 10000 + distanceLimit) matches. For
        /// example, tickLimit 2 with 1.5 and with 1.9 both give 20001, so the second action joins
        /// the first's delegate and the first's limits apply.
        /// </summary>
        public void AddLsn(Action<Vector3> action ,int tickLimit, float distanceLimit)
        {
            var key = (int)(tickLimit * 10000 + distanceLimit);
            TrackCounter value;
            if (!trackConditions.TryGetValue(key, out value))
            {
                trackConditions.Add(key, new TrackCounter() { tickLimit = tickLimit, distanceLimit = distanceLimit, action = action });
            }
            else
            {
                value.action += action;
            }
            IsDisposable = false;
        }

    }
}
