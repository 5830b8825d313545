/// <summary>
/// The two states that SetNextButtonState sends through NextButtonStateSingal.
/// </summary>
public enum NextButtonState
{
	Normal,
	Highlighted
}
