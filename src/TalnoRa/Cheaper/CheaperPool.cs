/*
 * Keeps the spawned instances of one loaded asset for reuse. GetOne takes a parked instance or
 * clones the asset, and Recycle deactivates and parks returned ones under the shared pool
 * container. usingCount tracks instances in use plus references reserved by the manager's queued
 * tasks. Tick is driven by the manager's once-per-second sweep. It halves the free list when no
 * recycle has happened within minusTime, and it advances a destroy timer while nothing is in use.
 * CanDestroy reads that timer, and the manager then calls Dispose.
 */
using UnityEngine;
using System.Collections.Generic;
using TalnoRa.Proxy;
using System.Linq;

namespace TalnoRa.Cheaper
{
    /// <summary>
    /// 单个资源的Pool缓存
    /// 内部区分资源是否需要永久驻留(Unity就会长期占用GPU内存)，冷启动、低内存、满足条件就删除，不用的话一秒一删
    /// </summary>
    public class CheaperPool
    {
        public CheaperPool(PoolDataConfig poolConfig, Object asset, string assetPath, GameAssetType assetType )
        {
            this.asset = asset;
            this.path  = assetPath;
            this.assetType = assetType;

            this.poolConfig = poolConfig;
            // Quality settings must be applied before the next line, because neverDestory is
            // derived from the destroyTime set here.
            GameQualityChange(ioo.gameMain.GetGameQualityValue());

            // neverDestory is fixed at construction; later quality changes update destroyTime but
            // do not recompute this flag.
            neverDestory = (destroyTime < 0);//如果小于 0 ， 长期缓存
        }

        public string path   { get; private set; }
        public bool markedDestroy = false;   //标记删除

        public Object asset  = null;
        public GameAssetType assetType { get; private set; }

        public List<Object> freeList = new List<Object>();

        private int   usingCount     = 0;
        private float minusTimeCount = 0;
        private float destroyTimeCount = 0;

        PoolDataConfig poolConfig;
        private float minusTime;   //自动减少功能触发间隔时间(秒)
        private float destroyTime; //计时器大于这个时间时，就会清理整个池子
        private int   minSize;     //每次减少，池子减少到大小。一半，但是最小数量为配置的值。

        public bool neverDestory { get; private set; }        //普通的资源就会永久保留，不进行清理

        public void GameQualityChange(GameConst.GameQuality newQuality)
        {   //根据游戏设置的级别，决定池子的配置参数
            
            // Effect pools always use the Normal quality settings, whatever quality the game
            // reports.
            if (assetType == GameAssetType.EFFECT)
                newQuality = GameConst.GameQuality.Normal;  //特效特殊处理，未来改为特效分级

            // Paths without a packed config string fall back to the shared default table.
            PoolDataConfig.OneConfig config = (poolConfig != null) ? poolConfig[newQuality] : PoolDataConfig.GetDefaultCfg(newQuality);
            this.minusTime = config.MinusTime;
            this.destroyTime = config.DestroyTime;
            this.minSize = config.MinSize;
        }

        /// <summary>
        /// 对外提供实例化对象，有回收的对象直接拿回回收对象
        /// 没有回收的实例化一个
        /// 同时计算使用中数量
        /// </summary>
        /// <returns></returns>
        public Object GetOne()
        {
            Object instance = null;

            // Reuse takes the oldest parked instance from the front, since Recycle appends at the
            // end.
            if (freeList.Count > 0)
            {
                instance = freeList[0];
                freeList.RemoveAt(0);
                ((GameObject)instance).SetActive(true);
            }
            else
            {
                if (asset == null)
                {//理应不可能
                    Debugger.LogError("资源为空:" + path);
                    return null;
                }

                instance = GameObject.Instantiate(asset);
                //解决实例化出来的 名字是 xxx(Clone) 的问题
                string name = instance.name;
                // Instantiate names the copy with a "(Clone)" suffix; cutting at that suffix turns
                // "Bullet(Clone)" back into "Bullet".
                instance.name = name.Substring(0, name.IndexOf("(Clone)"));
            }

            usingCount++;

            if (usingCount > 100) {
                
            }

            return instance;
        }

        /// <summary>
        /// <param name="destroy">whether to destory himself. default value is false.</param>
        /// </summary>
        public void Recycle(Object instance, bool destroy = false)
        {
            if (instance == null)
                return;

            //检查容器中是否存在，避免被循环放入
            if (freeList.Contains(instance))
            {
                Debugger.LogError("资源被重复放回" + instance.name);
                return;
            }

            minusTimeCount = 0; //自动减少缓存计时器刷新

            // The destroy request is honoured only for effects or for pools that may be destroyed;
            // permanent non-effect instances are parked instead.
            if (destroy && (assetType == GameAssetType.EFFECT || !neverDestory))
            {
                GameObject.Destroy(instance);
                usingCount--;
            }
            else
            {
                ((GameObject)instance).SetActive(false);

                //需要删除的资源，隐藏，挂父物体
                if (assetType == GameAssetType.UI || assetType == GameAssetType.EFFECT ||
                    assetType == GameAssetType.MODULE_MOD_NAME ||
                    assetType == GameAssetType.WEAPON)
                    (instance as GameObject).transform.SetParent(CheaperPoolManager.poolContainer.transform, false);
                else
                    (instance as GameObject).transform.SetParent(CheaperPoolManager.poolContainer.transform, true);

                // Parked instances stay inactive under the far-away container until GetOne
                // reactivates them.
                freeList.Add(instance);
                usingCount--;
            }

            //有需要删除的资源回收，进行删除资源
            if (usingCount < 1)
            {
                // When the last instance comes back, setting the timer to 999 lets CanDestroy pass
                // on the next sweep unless the pool is permanent. Scene pools are also marked and
                // the manager is ticked with 1.1 seconds, which passes its one-second threshold at
                // once.
                if (assetType == GameAssetType.UI)
                {
                    destroyTimeCount = 999;
                }
                else if (assetType == GameAssetType.SCENE)
                {
                    destroyTimeCount = 999; // 无论永久不永久都要确保马上给删除掉
                    CheaperPoolManager.Instance.Destroy(path);//这里需要马上的强行删除
                    CheaperPoolManager.Instance.Tick(1.1f);//强制马上刷新池子
                }
            }
        }

        /// <summary>
        /// 为了增加效率，由外部控制删除频率
        /// </summary>
        public void Tick(float delta)
        {
            //没有使用中的，并且永久保留的资源不会开始计时
            if (assetType == GameAssetType.MODULE_MOD_NAME || (assetType == GameAssetType.UI && neverDestory))
                return;

            //battle场景没清掉的effect，不会开始计时
            if (assetType == GameAssetType.EFFECT && CheaperPoolManager.Instance.isHoldEffect)
                return ;

            //如果池内实例数量超过当前设置的最小实例数量，开始计时， 如果规定时间内没有任何回收行为，释放素有free状态实例到最小缓存数量
            minusTimeCount += delta;

            // Example: 9 free and minSize 2 gives keepCount 4, so the loop destroys indices 8 down
            // to 4. With 3 free, 3/2 = 1 is below 2, so 2 are kept and one is destroyed.
            if (minusTimeCount > minusTime && freeList.Count > minSize)
            {
                minusTimeCount = 0;
                
                int keepCount = freeList.Count / 2;
                if (keepCount <= minSize)
                    keepCount = minSize; //到了最小数量，直接使用配置的最小数量

                for (int i = freeList.Count - 1; i > keepCount - 1; i--)
                {
                    Object item = freeList[i];
                    freeList.RemoveAt(i);
                    GameObject.Destroy(item);
                }
                
                // Trimming counts as activity, so the whole-pool destroy countdown starts over.
                destroyTimeCount = 0;
            }
            else if (usingCount < 1)
            {
                //没有使用中的，否则不会开始计时
                destroyTimeCount += delta;
            }
        }

        /// <summary>
        /// The checks run in a fixed order. Any instance in use blocks destruction first, then
        /// permanence, even over a mark, and only then a mark or an expired timer.
        /// </summary>
        public bool CanDestroy()
        {
            //如果存在正在使用的游戏对象，返回false
            if (usingCount > 0)
                return false;

            if (neverDestory)
                return false;

            //如果标记了销毁，直接返回true
            if (markedDestroy)
                return true;

            //如果池子存在时间超出设计值，返回true
            if (destroyTimeCount > destroyTime)
                return true;

            return false;
        }

        /// <summary>
        /// Only parked instances are destroyed here; instances still held by callers are untouched,
        /// and the source asset goes back to the bundle loader.
        /// </summary>
        public void Dispose()
        {
            if (neverDestory)
                Debugger.Log("销毁常驻的资源");

            //销毁容器
            for (int i = freeList.Count - 1; i > -1; i--)
            {
                Object obj = freeList[i];
                GameObject.Destroy(obj);
            }

            //删除的时候，池子里的引用也要检查
            BundleLoaderManager.Instance.Recycle(asset);
            this.asset = null;
        }

        /// <summary>
        /// Reserves a use before a queued task has taken its instance, so the sweep cannot dispose
        /// the pool in between.
        /// </summary>
        public void AddRefCount()
        {
            usingCount++;
        }
        public void RemoveRefCount()
        {
            usingCount--;
        }
    }
}
