/// <summary>
/// Whether the center wall stands in a rain play.
/// </summary>
public enum RainWallModification
{
	enabled,
	disabled
}
