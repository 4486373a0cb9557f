/*
 * Options and states for asset loading: how asset bundles are loaded and when they are destroyed,
 * which logical group and type an asset belongs to, when a loaded asset is released, and the
 * state, sync mode and kind of each load task.
 */
namespace TalnoRa.Cheaper
{
	public enum AbLoadType
	{
		Default = 0,
		CreateFromFile = 1,
		WWW = 2,
		LoadFromCacheOrDownload = 3,
		LoadFromFile = 4,
		LoadFromFileAsync = 5,
	}

	public enum AbRecycleType
	{
		DestroyWithUnloadAsset = 0,
		DestroyAfterLoadAsset = 1,
		NeverDestroy = 2,
	}

	public enum AssetLogicType
	{
		Default = 0,
		UI = 1,
		Effect = 2,
		Actor = 3,
		Scene = 4,
		Animation = 5,
		Other = 6,
		SceneArtCfg = 7,
		MusicSound = 8,
	}

	public enum AssetRecycleType
	{
		DestroyWhenNoRef = 0,
		NeverDestroy = 1,
	}

	public enum AssetType
	{
		Texture = 0,
		AssetBundle = 1,
		AudioClip = 2,
		Text = 3,
		Atlas = 4,
		TextBytes = 5,
	}

	public enum GameAssetType
	{
		None = 0,
		SCENE = 1,
		ACTOR = 2,
		EFFECT = 3,
		UI = 4,
		TEXTURE = 5,
		SOUND = 6,
		MATERIAL = 7,
		TEXT = 8,
		CONTROLLER = 9,
		AB_TEXTURE = 10,
		WEAPON = 11,
		TEXTURE_SPRITE = 12,
		MODULE_MOD_NAME = 13,
		REAL_TIME_ANIM = 14,
		SHADER = 15,
	}

	public enum LoadTaskState
	{
		Inited = 0,
		Loaded = 1,
		Pause = 2,
		Canceled = 3,
	}

	public enum LoadType
	{
		Default = 0,
		Async = 1,
		Sync = 2,
	}

	public enum TaskType
	{
		AssetTask = 0,
		AssetAsyncTask = 1,
		AssetBundleTask = 2,
		AssetBundleAsyncTask = 3,
		AssetBundleWWWTask = 4,
		AssetFileAsyncTask = 5,
	}
}
