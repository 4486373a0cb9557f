/*
 * Plays background music and short effect sounds through one lazily created shared instance, which
 * is also ticked to clean up finished effects. Background music loads asynchronously with an .mp3
 * suffix and is held in loadedAudioClips. The ChangeBgm coroutine swaps tracks with a fade of
 * fadeOffset per frame, and only the newest request, willLoadAudioFile, may start playing. Effects
 * come from the clip pool or, for "Plot" names, from the music loader, each wrapped in an AudioObj
 * kept in tmpObjs until Tick finds it stopped. UI sounds are looked up by key in ui.json, and Lua
 * callbacks fire when an effect stops.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TalnoRa.Cheaper;
using System;
using LitJson;
using TalnoRa.Proxy;

namespace TalnoRa
{
    public class CheapAudioManager : System.IDisposable, ITickable
    {
        private static CheapAudioManager instance;

	    /// <summary>
	    /// Created on first access, when the constructor synchronously reads ui.json and
	    /// poolCfg.json.
	    /// </summary>
	    public static CheapAudioManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CheapAudioManager();
                }
                return instance;
            }
        }

        #region private funcs

        private const string uiSoundResCfgFile = "Config/Music/ui";
        private const string audioPoolCfgFile = "Config/Music/poolCfg";
        AudioSource _curBgAs;

        public CheapAudioManager()
        {
            InitUiCfg();
            InitBGMConfig();
        }

        private AudioSource curBgAs
        {
            set { _curBgAs = value; }
            // Found by the scene object name "BGMA" on first read and then cached; after Dispose
            // sets it to null, the next read searches by name again.
            get { return _curBgAs ?? (_curBgAs = GameObject.Find("BGMA").GetComponent<AudioSource>()); }
        }

        private string curAudioFile;

        private int checkTick;

        /// <summary>
        /// Scratch list for Tick: stopped objects are gathered here and removed from tmpObjs only
        /// after the scan, so the scan never changes the list it walks.
        /// </summary>
        private readonly List<AudioObj> rubbish = new List<AudioObj>(16); 
        /// <summary>
        /// Every live effect AudioObj, playing or waiting for cleanup; volume changes, switching,
        /// stopping and Tick all work over this list.
        /// </summary>
        private readonly List<AudioObj> tmpObjs = new List<AudioObj>(8); 
        /// <summary>
        /// Stripped file names started since the last Tick; requests with singlePlayPerFrame skip a
        /// name already here, and Tick empties the list on every call.
        /// </summary>
        private List<string> playObjsPerFrame = new List<string>(8);
        #endregion

        #region interface
        public void PlayBg(string newFileName)
        {
            // Null or empty names are ignored and the current music keeps playing.
            if (newFileName == null || newFileName.Equals(string.Empty))
            {
                return;
            }
            // The extension is cut off, so "bgm/town.mp3" and "bgm/town" share one cache key.
            newFileName = CheckFilePathEnds(newFileName);
            // This runs before willLoadAudioFile takes the new name, so the clips kept are the
            // playing one and the one requested by the previous call.
            ClearUnusedBGM();
            willLoadAudioFile = newFileName;
            // Already loaded: any running volume fade and music change are stopped so only one
            // coroutine drives curBgAs, then the switch starts at once.
            if (loadedAudioClips.ContainsKey(newFileName))
            {
                CoroutineManager.Instance.StopCoroutine(curChangeBGVolumnTask);
                CoroutineManager.Instance.StopCoroutine(mChangeBgmTask);
                mChangeBgmTask = CoroutineManager.Instance.StartCoroutine(ChangeBgm(newFileName, loadedAudioClips[newFileName]));
            }
            else if (!loadingAudioClips.Contains(newFileName))
            {
                // A name already loading is not requested twice; the willLoadAudioFile update
                // above is enough, because the pending callback checks it.
                loadingAudioClips.Add(newFileName);
                GetAudioClipAsync(newFileName,(AudioClip audio) => 
                { 
                    loadingAudioClips.Remove(newFileName);
                    // A failed load caches nothing, so a later PlayBg with the same name tries
                    // again.
                    if (audio != null)
                    {
                        loadedAudioClips.Add(newFileName, audio);
                        // Only the latest request plays; a clip arriving after another PlayBg call
                        // changed willLoadAudioFile is dropped from the cache and handed back to
                        // the loader.
                        if (newFileName.Equals(willLoadAudioFile))
                        {
                            CoroutineManager.Instance.StopCoroutine(curChangeBGVolumnTask);
                            CoroutineManager.Instance.StopCoroutine(mChangeBgmTask);
                            mChangeBgmTask = CoroutineManager.Instance.StartCoroutine(ChangeBgm(newFileName, audio));
                        }
                        else
                        {
                            loadedAudioClips.Remove(newFileName);
                            Recycle(audio, true);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Name of the most recent PlayBg request; it decides which async result may play and which
        /// cached clip ClearUnusedBGM keeps.
        /// </summary>
        private string willLoadAudioFile;
        private LitJson.JsonData uiJsonRootData;

        /// <summary>
        /// Maps a ui.json key to a file name and plays it as an effect; an unknown key only logs a
        /// warning.
        /// </summary>
        public void PlayUi(string resKey, ulong delay = 0, string playEndCallback = null, bool isLoop = false)
        {
            var hasKey = uiJsonRootData.Keys.Contains(resKey) ;
            if(!hasKey)
            {
                Debugger.LogWarning("[CheapAudioManager.PlayUi]: ui.json doesn't has key___{0}", resKey);
                return;
            }
            LitJson.JsonData music = uiJsonRootData[resKey];
            if(music != null)
                PlayObj(music.ToString(), delay, playEndCallback, isLoop);
        }

        /// <summary>
        /// Uses the same key lookup as PlayUi, then stops one playing instance of that file.
        /// </summary>
        public void StopUi(string reskey)
        {
            var hasKey = uiJsonRootData.Keys.Contains(reskey) ;
            if (!hasKey)
            {
                Debugger.LogWarning("[CheapAudioManager.StopUi]: ui.json doesn't has key___{0}", reskey);
                return;
            }
            LitJson.JsonData music = uiJsonRootData[reskey];
            if (music != null)
                StopObj(music.ToString());
        }

        /// <summary>
        /// Names containing "Plot" go through the async music loader, which appends .mp3; all other
        /// names come synchronously from the clip pool.
        /// </summary>
        public void PlayObj(string fileName, ulong delay = 0, string playEndCallback = null, bool isLoop = false, bool singlePlayPerFrame = false)
        {
            if (fileName.Contains("Plot"))
            {
                PlayObjAsync(fileName, delay, playEndCallback, isLoop, singlePlayPerFrame);
            }
            else
            {
                PlayObjSync(fileName, delay, playEndCallback, isLoop, singlePlayPerFrame);
            }
        }

        public void PlayObjAsync(string fileName, ulong delay = 0, string playEndCallback = null, bool isLoop = false, bool singlePlayPerFrame = false)
        {
            string srcFileName = fileName;
            fileName = CheckFilePathEnds(fileName);
            // The per-frame check runs before the load, but the name is recorded only when the
            // clip arrives, so two async requests in one frame both pass the check.
            if (singlePlayPerFrame && playObjsPerFrame.Contains(fileName))
            {
                return;
            }
            GetAudioClipAsync(fileName, (AudioClip audio) =>
                {
                    if (audio != null)
                    {
                        var audioobj = new AudioObj(fileName, audio,true);
                        var audiosource = audioobj.GetComp();
                        if (isLoop)
                        {
                            audiosource.loop = isLoop;
                        }
                        // With effects switched off the object is still created but not played;
                        // Tick later destroys it as stopped, and an end callback fires on its
                        // first step.
                        if (objOn)
                        {
                            audiosource.Play(delay);
                        }
                        playObjsPerFrame.Add(fileName);
				        audiosource.volume = objVolumn;
				        tmpObjs.Add(audioobj);
				        // if has end callback
				        if (playEndCallback != null)
				        {
					        // The callback receives the name as passed in, extension included, not
					        // the stripped one.
					        CoroutineManager.Instance.StartCoroutine(PlayEndObj(audioobj,srcFileName ,playEndCallback));
				        }
                    }
                });
        }

        public void PlayObjSync(string fileName, ulong delay = 0,string playEndCallback = null, bool isLoop = false, bool singlePlayPerFrame = false)
        {
            string srcFileName = fileName;
            fileName = CheckFilePathEnds(fileName);
            if (singlePlayPerFrame && playObjsPerFrame.Contains(fileName))
            {
                return;
            }
            // A pool hit raises that clip's use count in the LRU cache; a miss loads the clip and
            // caches it with a count of one.
            var audio = GetAudioClip(fileName);
            if (audio != null)
            {
                var audioobj = new AudioObj(fileName, audio, false);
                var audiosource = audioobj.GetComp();
                if(isLoop)
                {
                    audiosource.loop = isLoop;
                }
                if (objOn)
                {
                    audiosource.Play(delay);
                }
                playObjsPerFrame.Add(fileName);
				audiosource.volume = objVolumn;
				tmpObjs.Add(audioobj);
				// if has end callback
				if (playEndCallback != null)
				{
					CoroutineManager.Instance.StartCoroutine(PlayEndObj(audioobj,srcFileName ,playEndCallback));
				}
            }
        }

        /// <summary>
        /// Stops only the first matching AudioObj that is playing; stopped copies are skipped, and
        /// the object stays in tmpObjs until Tick removes it.
        /// </summary>
        public void StopObj(string fileName)
        {
            fileName = CheckFilePathEnds(fileName);
            for (var i = 0; i < tmpObjs.Count; i++)
            {
                AudioObj ao = tmpObjs[i];
                if(!ao.IsSame(fileName))
                    continue;
                var audiosource = ao.GetComp();
                if (audiosource.isPlaying)
                {
                    audiosource.Stop();
                    break;
                }
            }
        }

        /// <summary>
        /// Target music volume; ChangeBgm also fades up to this value, so the setting carries over
        /// to later tracks.
        /// </summary>
        float bgVolumnLimit = 1f;
        public void SetBGVolumn(float volumn, bool changeImmediate = true)
        {
            bgVolumnLimit = volumn;
            // The getter may first look the source up by name; a destroyed source tests false
            // here, and the new limit is still kept for the next track.
            if(curBgAs)
            {
                // The running fade is stopped first so that two fades never move the volume in
                // opposite directions.
                CoroutineManager.Instance.StopCoroutine(curChangeBGVolumnTask);
                if (changeImmediate)
                {
                    curBgAs.volume = volumn;
                }
                else
                {
                    // The fade first waits for any unfinished music change, then steps toward the
                    // limit by fadeOffset per frame.
                    curChangeBGVolumnTask = CoroutineManager.Instance.StartCoroutine(ChangeASVolumn(curBgAs, bgVolumnLimit));
                }
            }
        }

        public float GetBGVolume()
        {
            return bgVolumnLimit;
        }

        float objVolumn = 1f;
        List<CoroutineTask> curChangeObjVolumnTask = new List<CoroutineTask>(8);
        /// <summary>
        /// Every running effect fade is stopped first. changeTime only picks the path: zero sets
        /// all effects at once, and any other value starts one fade per effect that steps by
        /// fadeOffset per frame, so going from 1 to 0.5 at 0.1 takes about five frames whatever
        /// changeTime says.
        /// </summary>
        public void SetObjVolumn(float volumn, float changeTime)
        {
            for (int i = curChangeObjVolumnTask.Count, index = 0; index < i; index++)
            {
                CoroutineManager.Instance.StopCoroutine(curChangeObjVolumnTask[index]);                
            }
            curChangeObjVolumnTask.Clear();
            objVolumn = volumn;
            if (changeTime == 0)
            {
                for (var i = 0; i < tmpObjs.Count; i++)
                {
                    tmpObjs[i].GetComp().volume = volumn;
                }
            }
            else
            {
                for (var i = 0; i < tmpObjs.Count; i++)
                {
                    curChangeObjVolumnTask.Add(CoroutineManager.Instance.StartCoroutine(
                        ChangeASVolumn(tmpObjs[i].GetComp(), objVolumn)));
                }
            }           
        }

        public float GetObjVolumn()
        {
            return objVolumn;
        }

        private bool bgOn = true;
        /// <summary>
        /// ChangeBgm also reads bgOn, so a track switched in while music is off is assigned but not
        /// played; turning on after Stop plays the clip from its start.
        /// </summary>
        public void SwitchBG(bool on)
        {
            bgOn = on;
            if(on)
            {
                curBgAs.Play();
            }
            else
            {
                curBgAs.Stop();
            }
        }

        private bool objOn = true;
        /// <summary>
        /// Turning off stops every current effect; turning on restarts none of them and only lets
        /// later PlayObj calls play.
        /// </summary>
        public void SwitchObj(bool on)
        {
            objOn = on;
            for (var i = 0; i < tmpObjs.Count; i++)
            {
                var _as = tmpObjs[i].GetComp();
                if (!on)
                {
                    _as.Stop();
                }
            }
        }

        /// <summary>
        /// Marking the task done releases any ChangeASVolumn fade waiting on it; the volume stays
        /// wherever the interrupted change left it.
        /// </summary>
        public void StopChangeBgmTask()
        {
            if (curBgAs && mChangeBgmTask != null)
            {
                CoroutineManager.Instance.StopCoroutine(mChangeBgmTask);
                mChangeBgmTask.IsDone = true;
            }
        }

        public string GetCurBgmFilePath()
        {
            return curAudioFile;
        }
        #endregion

        #region GetVoice and Destroy
        /// <summary>
        /// Each call that returns a clip raises its use count in the pool; Recycle with isBG false
        /// and the same name lowers it again.
        /// </summary>
        public AudioClip GetAudioClip(string fileName)
        {
            return CheapAudioPoolManager.Instance.GetAudioClip(fileName);
        }

        /// <summary>
        /// The .mp3 suffix is appended here, so callers pass extensionless names and check the
        /// delivered clip for null.
        /// </summary>
        public void GetAudioClipAsync(string fileName, System.Action<AudioClip> callback)
        {
            string finalName = fileName + BGMFileSuffix;
            UnBundledLoadManager.Instance.AsynGetBgMusicLoader(finalName, callback);
        }

        /// <summary>
        /// isBG chooses the owner: music-loader clips go back to UnBundledLoadManager, and pooled
        /// clips go to the LRU cache, which needs fileName to find the entry. A null clip is
        /// ignored.
        /// </summary>
        public void Recycle(AudioClip asset, bool isBG = false, string fileName = null)
        {
            if (asset != null)
            {
                if (isBG)
                {
                    UnBundledLoadManager.Instance.RecycleBgMusic(asset);
                }
                else
                {
                    CheapAudioPoolManager.Instance.RecycleAudioClip(fileName, asset);
                }
            }
        }
        #endregion

        #region tick
        /// <summary>
        /// playObjsPerFrame is emptied on every call, but finished effects are scanned only once
        /// per 61 calls: checkTick counts from 0 up to 60 over 60 calls, and the 61st call sees 60,
        /// resets it and scans.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (playObjsPerFrame.Count != 0)
            {
                playObjsPerFrame.Clear();
            }
            if (checkTick < 60)
            {
                checkTick += 1;
                return;
            }
            checkTick = 0;
            for (var i = 0; i < tmpObjs.Count; i++)
            {
                var ao = tmpObjs[i];
                AudioSource audiosource = ao.GetComp();
                // Stopped objects are destroyed here but removed from tmpObjs only after the loop,
                // so indexes stay valid during the scan.
                if (!audiosource.isPlaying)
                {
                    ao.Destroy();
                    rubbish.Add(ao);
                }
            }
            for (var i = 0; i < rubbish.Count; i++)
            {
                tmpObjs.Remove(rubbish[i]);
                rubbish[i] = null;
            }
            rubbish.Clear();
        }
        #endregion

        #region dispose
        /// <summary>
        /// Destroys every effect and the BGMA object itself, recycling its clip first; the shared
        /// instance is not reset, and the next use of curBgAs looks the source up by name again.
        /// </summary>
        public void Dispose()
        {
            for (var i = 0; i < tmpObjs.Count; i++)
            {
                tmpObjs[i].Destroy();
            }
            tmpObjs.Clear();
            curChangeObjVolumnTask.Clear();
            loadingAudioClips.Clear();

            Recycle(curBgAs.clip, true);
            GameObject.Destroy(curBgAs.gameObject);
            curBgAs = null;
            CheapAudioPoolManager.Instance.Dispose();
        }
         #endregion

        #region
        /// <summary>
        /// Keeps only the "data" object of ui.json; PlayUi and StopUi read its values by key as
        /// file names.
        /// </summary>
        private void InitUiCfg()
        {
            var dataStr = ResourcesProxy.SynLoadText(uiSoundResCfgFile + ".json");
            var rootData = LitJson.JsonMapper.ToObject(dataStr);
            uiJsonRootData = rootData["data"];
        }
        #endregion

        #region coroutine
        private float fadeOffset = 0.1f;
        /// <summary>
        /// Covers three cases. With nothing playing yet, the clip starts at once at the limit. A
        /// different file fades the old one out, recycles it and fades the new one in. The same
        /// file only fades back up when its volume differs from the limit. For example, at volume 1
        /// and fadeOffset 0.1 the fade-out takes about ten frames before the volume is pinned to 0.
        /// </summary>
        IEnumerator ChangeBgm(string fileName, AudioClip audio)
        {
            if (curAudioFile == null)
            {
                curBgAs.clip = audio;
                curBgAs.volume = bgVolumnLimit;
                if(bgOn)
                {
                    curBgAs.Play();
                }
                curAudioFile = fileName;
            }
            // change bgm
            else if (!fileName.Equals(curAudioFile))
            {
                while (curBgAs.volume > 0)
                {
                    curBgAs.volume -= fadeOffset;
                    yield return null;
                }   
                curBgAs.volume = 0;
                curBgAs.Pause();
                // The old clip leaves loadedAudioClips before it is recycled, so ClearUnusedBGM
                // cannot recycle it a second time.
                if(loadedAudioClips != null)
                    loadedAudioClips.Remove(curAudioFile);
                Recycle(curBgAs.clip, true);
                curBgAs.clip = audio;
                curBgAs.volume = 0;
                if (bgOn)
                {
                    curBgAs.Play();
                }
                curAudioFile = fileName;
                while (curBgAs.volume < bgVolumnLimit)
                {
                    curBgAs.volume += fadeOffset;
                    yield return null;
                }
                curBgAs.volume = bgVolumnLimit;
            }
            // use last one
            else if(curBgAs.volume != bgVolumnLimit)
            {
                // This path only fades up; a volume above the limit skips the loop and is set
                // straight to the limit.
                while (curBgAs.volume < bgVolumnLimit)
                {
                    curBgAs.volume += fadeOffset;
                    yield return null;
                }
                curBgAs.volume = bgVolumnLimit;
            }
            else
            {
                yield return null;
            }
            // Marks completion for ChangeASVolumn, which waits on this flag before any fade.
            mChangeBgmTask.IsDone = true;
        }

        CoroutineTask curChangeBGVolumnTask;
        CoroutineTask mChangeBgmTask;
        /// <summary>
        /// Steps a source toward the target by fadeOffset per frame and then sets it exactly,
        /// because the last step can overshoot: 0.35 rising to 1 at 0.1 takes seven steps to 1.05,
        /// then the volume is set to 1.
        /// </summary>
        IEnumerator ChangeASVolumn(AudioSource changeAS, float volumn)
        {
            if (changeAS != null)
            {
                // Every fade, including effect-sound fades, waits until the current background
                // change, if one was started, is marked done.
                while (mChangeBgmTask != null && !mChangeBgmTask.IsDone)
                {
                    yield return null;
                }
                if (changeAS.volume > volumn)
                {
                    while (changeAS.volume > volumn)
                    {
                        changeAS.volume -= fadeOffset;
                        yield return null;
                    }

                }
                else
                {
                    while (changeAS.volume < volumn)
                    {
                        changeAS.volume += fadeOffset;
                        yield return null;
                    }
                }
                changeAS.volume = volumn;
            }
            else
            {
                Debugger.Log("[CheapAudioManager|ChangeASVolumn]:Error AudioSource is null");
            }
        }

        /// <summary>
        /// Polls once per frame until the source stops, then calls the named Lua function with the
        /// file name; a source that never started makes the call on the first step.
        /// </summary>
        IEnumerator PlayEndObj(AudioObj obj, string fileName, string playEndCallback)
        {
            while (obj != null && obj.GetComp().isPlaying)
            {
                yield return null;
            }
            LuaScriptMgr.Instance.CallLuaFunction(playEndCallback, fileName);
        }

        /// <summary>
        /// Cuts at the first dot, so "Sound/bgm.main.mp3" becomes "Sound/bgm"; the result is the
        /// key for the music cache, the per-frame list and AudioObj matching.
        /// </summary>
        private string CheckFilePathEnds(string fileName)
        {
            if (fileName.Contains("."))
            {
                return fileName.Substring(0, fileName.IndexOf('.'));
            }
            return fileName;
        }
        #endregion

        #region
        private string BGMFileSuffix = ".mp3";
        private LitJson.JsonData poolCfgJsonRootData;
        /// <summary>
        /// Reads audioChangePercentPerFrame from poolCfg.json, the same file the pool manager reads
        /// its capacities from; a value that does not parse as a float falls back to a step of 0.1.
        /// </summary>
        private void InitBGMConfig()
        {
            var dataStr = ResourcesProxy.SynLoadText(audioPoolCfgFile + ".json");
            var rootData = LitJson.JsonMapper.ToObject(dataStr);
            poolCfgJsonRootData = rootData["data"];
            float temp = 0f;
            if(float.TryParse(poolCfgJsonRootData["audioChangePercentPerFrame"].ToString(), out temp))
            {
                fadeOffset = temp;
            }
            else
            {                
                fadeOffset = 0.1f;
            }
        }

        /// <summary>
        /// Music names with a load in flight, so PlayBg never starts a second load for the same
        /// name.
        /// </summary>
        private readonly List<string> loadingAudioClips = new List<string>(8);
        /// <summary>
        /// Loaded music clips by stripped name: the playing one, the pending one, and any others
        /// until the next PlayBg clears them.
        /// </summary>
        private readonly Dictionary<string, AudioClip> loadedAudioClips = new Dictionary<string, AudioClip>(); 
        /// <summary>
        /// Keys are gathered first and removed afterwards, because a Dictionary cannot change while
        /// it is being enumerated.
        /// </summary>
        private void ClearUnusedBGM()
        {
            var e = loadedAudioClips.GetEnumerator();
            var outIndex = new List<string>();
            while (e.MoveNext())
            {
                var list = e.Current;
                var key = list.Key;
                if (!key.Equals(curAudioFile) && !key.Equals(willLoadAudioFile))
                {
                    outIndex.Add(key);
                }
            }
            int count = outIndex.Count;
            for (var i = 0; i < count; i++)
            {
                Recycle(loadedAudioClips[outIndex[i]], true);
                loadedAudioClips.Remove(outIndex[i]);
            }
            outIndex.Clear();
        }
        #endregion
    }
}
