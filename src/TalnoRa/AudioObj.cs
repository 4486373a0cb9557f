using UnityEngine;
using TalnoRa.Cheaper;

namespace TalnoRa
{
    /// <summary>
    /// One playing sound: an "audioObj" GameObject taken from CheapAudioPoolManager with its clip
    /// set. Destroy stops it, hands the clip back to the loader it came from (the async music
    /// loader or the clip pool) and returns the GameObject to the pool.
    /// </summary>
    public class AudioObj
    {
        private readonly string fileName;
        private readonly bool isAsync;
        private AudioClip clip;
        private GameObject gameObj;
        private AudioSource source;

        public AudioObj(string fileName, AudioClip clip, bool isAsync)
        {
            this.fileName = fileName;
            this.clip = clip;
            this.isAsync = isAsync;
            gameObj = CheapAudioPoolManager.Instance.GetAudioGameObj();
            source = gameObj.GetComponent<AudioSource>();
            source.loop = false;
            source.clip = clip;
        }

        public AudioSource GetComp()
        {
            return source;
        }

        public bool IsSame(string name)
        {
            return fileName == name;
        }

        public void Destroy()
        {
            if (gameObj == null)
            {
                return;
            }
            source.Stop();
            source.clip = null;
            CheapAudioManager.Instance.Recycle(clip, isAsync, fileName);
            CheapAudioPoolManager.Instance.RecycleAudioGameObj(gameObj);
            clip = null;
            gameObj = null;
        }
    }
}
