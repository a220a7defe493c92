/// <summary>
/// How many spheres are in a play.
/// </summary>
public enum SphereQuantityModification
{
	standard,
	few,
	many,
	half,
	doubled,
	tripled
}
