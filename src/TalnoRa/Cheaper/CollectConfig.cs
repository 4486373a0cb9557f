/*
 * Turns one preload group, read from AssetPreLoadCfg.json by ResCfgTools, into parallel arrays of
 * resource keys and asset type numbers.
 */
using SimpleJSON;
using LitJson;


namespace TalnoRa.Cheaper
{
    public class CollectConfig
    {
        public int collectId;
        public string[] resKeys;
        public int[] assetTypes;
        public void InitCfg(CollectJsonCfg cfg)
        {
            collectId = cfg.id;
            // a alternates key and type, so ["ui/x", "3", "ui/y", "5"] gives keys ui/x and ui/y
            // with types 3 and 5. An odd length throws on the unpaired key.
            int assetCount = cfg.a.Length / 2;
            resKeys = new string[assetCount];
            assetTypes = new int[assetCount];
            int index = 0;
            for (int i = 0; i < cfg.a.Length; i += 2)
            {
                resKeys[index] = cfg.a[i];
                assetTypes[index] = int.Parse(cfg.a[i + 1]);
                index++;
            }
        }
    }
    public class CollectJsonCfg
    {
        public int id;
        public string[] a;
    }
}
