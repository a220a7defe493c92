/// <summary>
/// How the dodge button behaves in a play.
/// </summary>
public enum DodgeModifiedBehavior
{
	standard,
	fly,
	noShots,
	onlyShots,
	off
}
