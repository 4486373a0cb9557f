using UnityEngine.UI;

/// <summary>
/// A Text laid out top to bottom.
/// </summary>
public class VerticalText : Text
{
}
