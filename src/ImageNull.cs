namespace UnityEngine.UI
{
	/// <summary>
	/// A graphic that draws nothing but takes raycasts, for invisible touch areas.
	/// </summary>
	public class ImageNull : Graphic
	{
	}
}
