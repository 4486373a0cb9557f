/*
 * Settings for UI dialogs: the background drawn behind one, the easing curve of its transition,
 * the layer it opens on, and the axes text fits along.
 */
using UnityEngine;

public enum UIDialogBgType
{
	Blur = 0,
	Black = 1,
	Transparent = 2,
	None = 3,
}

public enum UIDialogEaseType
{
	/// <summary>
	/// After linear, each curve family takes four values in the order in, out, in-out, out-in; the
	/// cubic family, for example, is 9 to 12.
	/// </summary>
	linear = 0,
	inQuad = 1,
	outQuad = 2,
	inOutQuad = 3,
	outInQuad = 4,
	inSine = 5,
	outSine = 6,
	inOutSine = 7,
	outInSine = 8,
	inCubic = 9,
	outCubic = 10,
	inOutCubic = 11,
	outInCubic = 12,
	inQuart = 13,
	outQuart = 14,
	inOutQuart = 15,
	outInQuart = 16,
	inQuint = 17,
	outQuint = 18,
	inOutQuint = 19,
	outInQuint = 20,
	inExpo = 21,
	outExpo = 22,
	inOutExpo = 23,
	outInExpo = 24,
	inCirc = 25,
	outCirc = 26,
	inOutCirc = 27,
	outInCirc = 28,
	inElastic = 29,
	outElastic = 30,
	inOutElastic = 31,
	outInElastic = 32,
	inBack = 33,
	outBack = 34,
	inOutBack = 35,
	outInBack = 36,
	inBounce = 37,
	outBounce = 38,
	inOutBounce = 39,
	outInBounce = 40,
}

public enum UIDialogLayerType
{
	Panel = 0,
	SubPanel = 1,
	Info = 2,
	Tips = 3,
	SystemInfo = 4,
	Scene = 5,
	Story = 6,
	TopLayer = 7,
	SceneInfo = 8,
}

public enum UITextFitter
{
	None = 0,
	Horizontal = 1,
	Vertical = 2,
	/// <summary>
	/// Both numerically equals Horizontal and Vertical combined (1 | 2).
	/// </summary>
	Both = 3,
}
