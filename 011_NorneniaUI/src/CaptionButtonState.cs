namespace Nornenia.UI
{
	/// <summary>
	/// Which of a caption button's images is drawn.
	/// </summary>
	internal enum CaptionButtonState
	{
		Normal,
		Active,
		Hover,
		Disabled
	}
}
