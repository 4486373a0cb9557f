/// <summary>
/// Tells a Lua texture callback how the texture was loaded, so the script recycles it through
/// the matching call: UnBundledRecycle or BundledRecycleTextureSprite.
/// </summary>
public enum TextureType
{
	TEX_UNBUNDLED = 0,
	TEX_BUNDLED_SPRITE = 1,
}
