/// <summary>
/// The size of the playfield in a play.
/// </summary>
public enum PlayfieldSizeModifier
{
	standard,
	large,
	huge,
	small,
	tiny
}
