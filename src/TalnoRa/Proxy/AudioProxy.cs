//this script is for executing external logic
namespace TalnoRa.Proxy
{
    /// <summary>
    /// Static entry points that forward every call to the CheapAudioManager.Instance singleton,
    /// except the pool method at the end, which uses CheapAudioPoolManager; the class holds no
    /// state, so each call's effect depends entirely on the shared manager.
    /// </summary>
    public class AudioProxy
    {
        
        /*-------------------------Background Music-----------------------*/
        public static void PlayBG(string fileName)
        {
            CheapAudioManager.Instance.PlayBg(fileName);
        }

        public static void SetBGVolumn(float volumn)
        {
            // The second argument is true here and false in SetBGVolumnGradual; that flag is the
            // only difference between the two calls.
            CheapAudioManager.Instance.SetBGVolumn(volumn, true);
        }

		/// <summary>
		/// Gradualying the Background-music to the specified volume
		/// </summary>
		/// <param name="volumn">Volumn.</param>
		public static void SetBGVolumnGradual(float volumn)
		{
            CheapAudioManager.Instance.SetBGVolumn(volumn, false);
		}

        public static float GetBGVolume()
        {
            return CheapAudioManager.Instance.GetBGVolume();
        }

        public static void StopChangeBgmTask(bool rand)
        {
            CheapAudioManager.Instance.StopChangeBgmTask();
        }

        public static void SwitchBG(bool on)
        {
            CheapAudioManager.Instance.SwitchBG(on);
        }

        public static string GetCurBgmFilePath()
        {
            return CheapAudioManager.Instance.GetCurBgmFilePath();
        }
        /*------------------------ui-----------------------------------*/
		public static void PlayUI(string reskey)
		{
			// PlayUi takes the same argument layout as PlayObj below: delay 0, no callback name,
			// and a loop flag that only PlayUILoop sets to true.
			CheapAudioManager.Instance.PlayUi(reskey, 0, null, false);
		}

		public static void PlayUILoop(string reskey)
		{
			CheapAudioManager.Instance.PlayUi(reskey, 0, null, true);
		}
		/// <summary>
		/// UI sounds are stopped by the same reskey used to start them, so a looped sound from
		/// PlayUILoop keeps playing until this is called with that key.
		/// </summary>
		public static void StopUI(string reskey)
		{
			CheapAudioManager.Instance.StopUi(reskey);
		}
        /*----------------------------Object共用-----------------*/
        /// <summary>
        /// Plays the object.
        /// </summary>
        /// <param name="fileName">File name.</param>
		public static void PlayObj(string fileName)
		{
			// PlayObj arguments are fileName, delay, play-end callback name, loop flag,
			// single-per-frame flag. For example, PlayObjDelayedSinglePerFrame("a", 5) passes
			// ("a", 5, null, false, true).
			CheapAudioManager.Instance.PlayObj(fileName, 0, null, false, false);
		}

		public static void PlayObjLoop(string fileName)
		{
			CheapAudioManager.Instance.PlayObj(fileName, 0, null, true, false);
		}

		public static void PlayObjSinglePerFrame(string fileName)
		{
			CheapAudioManager.Instance.PlayObj(fileName, 0, null, false, true);
		}

		/// <summary>
		/// The delay is an unsigned value, so it cannot be negative; the non-delayed variants pass
		/// 0.
		/// </summary>
		public static void PlayObjDelayed(string fileName, ulong delay)
		{
			CheapAudioManager.Instance.PlayObj(fileName, delay, null, false, false);
		}

		public static void PlayObjDelayedSinglePerFrame(string fileName, ulong delay)
		{
			CheapAudioManager.Instance.PlayObj(fileName, delay, null, false, true);
		}

		/// <summary>
		/// The callback is passed as a string name rather than a delegate; the variants without a
		/// callback pass null in that position.
		/// </summary>
		public static void PlayObjCallBack(string fileName, string playEndCallback)
		{
			CheapAudioManager.Instance.PlayObj(fileName, 0, playEndCallback, false, false);
		}

		public static void PlayObjDelayedWithCallBack(string fileName, ulong delay, string playEndCallback)
		{
			CheapAudioManager.Instance.PlayObj(fileName, delay, playEndCallback, false, false);
		}

        public static void SetObjVolumn(float volumn)
        {
            // Object volume takes a float as its second argument, 0 here and 1.0f in
            // SetObjVolumnGradual, rather than the boolean flag the background-music pair uses.
            CheapAudioManager.Instance.SetObjVolumn(volumn, 0);
        }

        public static void SetObjVolumnGradual(float volumn)
        {
            CheapAudioManager.Instance.SetObjVolumn(volumn, 1.0f);
        }

        public static float GetObjVolumn()
        {
            return CheapAudioManager.Instance.GetObjVolumn();
        }

        public static void SwitchObj(bool on)
        {
            CheapAudioManager.Instance.SwitchObj(on);
        }
		public static void StopObj(string fileName)
		{
			CheapAudioManager.Instance.StopObj(fileName);
		}
		/*-------------------------------ObjectAsync------------------------------*/
		public static void PlayObjAsync(string fileName)
		{
			// PlayObjAsync receives the same five arguments in the same order as PlayObj, so each
			// async variant mirrors its synchronous counterpart above.
			CheapAudioManager.Instance.PlayObjAsync(fileName, 0, null, false, false);
		}

		/// <summary>
		/// Every async variant after PlayObjAsync carries [NoToLua], which keeps it out of the
		/// generated Lua bindings; PlayObjAsync is the only one in this group without it.
		/// </summary>
		[NoToLua]
		public static void PlayObjAsyncLoop(string fileName)
		{
			CheapAudioManager.Instance.PlayObjAsync(fileName, 0, null, true, false);
		}

		[NoToLua]
		public static void PlayObjAsyncSinglePerFrame(string fileName)
		{
			CheapAudioManager.Instance.PlayObjAsync(fileName, 0, null, false, true);
		}

		[NoToLua]
		public static void PlayObjAsyncDelayed(string fileName, ulong delay)
		{
			CheapAudioManager.Instance.PlayObjAsync(fileName, delay, null, false, false);
		}

		[NoToLua]
		public static void PlayObjAsyncDelayedSinglePerFrame(string fileName, ulong delay)
		{
			CheapAudioManager.Instance.PlayObjAsync(fileName, delay, null, false, true);
		}

		[NoToLua]
		public static void PlayObjAsyncCallBack(string fileName, string playEndCallback)
		{
			CheapAudioManager.Instance.PlayObjAsync(fileName, 0, playEndCallback, false, false);
		}

		[NoToLua]
		public static void PlayObjAsyncDelayedWithCallBack(string fileName, ulong delay, string playEndCallback)
		{
			CheapAudioManager.Instance.PlayObjAsync(fileName, delay, playEndCallback, false, false);
		}
        /*----------------------------AudioClipPool-------------------*/
        public static void ChangeAudioClipPoolCapacity(int changeCap)
        {
            // This call goes to a different singleton, the pool manager, and passes changeCap
            // through unchanged.
            TalnoRa.Cheaper.CheapAudioPoolManager.Instance.ChangeAudioClipPoolCapacity(changeCap);
        }
    }
}
