/// <summary>
/// The state of the game controller: its animation state, or outside play.
/// </summary>
public enum GameStates
{
	animation,
	outsidePlay
}
