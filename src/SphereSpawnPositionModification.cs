/// <summary>
/// Where spheres spawn in a play.
/// </summary>
public enum SphereSpawnPositionModification
{
	standard,
	center
}
