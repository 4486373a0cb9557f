/// <summary>
/// The black dialog background. Shown with flag set, a click on it is the dialog's to handle
/// (HandleClick answers true); fullScreenEffect darkens the whole screen rather than the dialog's
/// own area.
/// </summary>
public class UIBgAlpha : UIBgNone
{
	private bool handleClick;
	public bool fullScreen;

	public void Show(bool flag, bool fullScreenEffect)
	{
		handleClick = flag;
		fullScreen = fullScreenEffect;
		Show();
	}

	public bool HandleClick()
	{
		return canvas.enabled && handleClick;
	}
}
