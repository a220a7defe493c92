using UnityEngine;

/// <summary>
/// Settings that last for the whole session.
/// </summary>
public class GlobalData
{
	public static int pointsPerPlayerToWinRound = 10;

	/// <summary>
	/// Pixels per world unit of the view, which is 500 units high.
	/// </summary>
	public static float getPixelPerWorldUnit()
	{
		return Screen.height / 500f;
	}
}
