/// <summary>
/// None is the first value, so it is the default.
/// </summary>
public enum AlignmentOfRadar{
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
}
