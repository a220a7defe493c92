/// <summary>
/// A player's colour and points after a game; sorting puts the most points first.
/// </summary>
public class PlayerData : System.IComparable<PlayerData>
{
	public ColorContainer Color { get; set; }
	public int Points { get; set; }

	public int CompareTo(PlayerData other)
	{
		return other.Points.CompareTo(Points);
	}
}
