/*
 * Holds one adjustable limit, the maximum number of WWW loads, on a singleton that starts it at 5.
 */
using TalnoRa.Cheaper;
using UnityEngine;

namespace TalnoRa
{
    public class CheapSystemQualityManager
    {
        private static CheapSystemQualityManager instance;
        private int wwwLoadingMaxCount = 5;

		public CheapSystemQualityManager()
		{
		}

        public static CheapSystemQualityManager Instance
        {
            get
            {
                if (instance == null) instance = new CheapSystemQualityManager();
                return instance;
            }
        }

        public int GetWWWLoadingMaxCount()
        {
            return wwwLoadingMaxCount;
        }
        public void SetWWWLoadingMaxCount(int maxCount)
        {
            // The value is stored as given, with no range check.
            wwwLoadingMaxCount = maxCount;
        }
    }
}
