using System.Collections.Generic;

/// <summary>
/// A table of on-screen sizes in pixels, each with the detail that applies from that size up.
/// </summary>
public class DensityAndAliasingChooser
{
	private SortedList<float, DensityAndAliasingData> entries = new SortedList<float, DensityAndAliasingData>();

	public static DensityAndAliasingChooser getMenuBackgroundCircleChooser()
	{
		DensityAndAliasingChooser chooser = new DensityAndAliasingChooser();
		chooser.entries.Add(0, new DensityAndAliasingData(16, 1.5f));
		chooser.entries.Add(20000, new DensityAndAliasingData(32, 1f));
		chooser.entries.Add(60000, new DensityAndAliasingData(64, 0.75f));
		return chooser;
	}

	/// <summary>
	/// The entry of the largest size not above the given size; the smallest entry below all sizes.
	/// </summary>
	public DensityAndAliasingData getBestDensityAndAliasingDataFor(float size)
	{
		DensityAndAliasingData best = entries.Values[0];
		foreach (KeyValuePair<float, DensityAndAliasingData> entry in entries)
		{
			if (entry.Key <= size)
			{
				best = entry.Value;
			}
		}
		return best;
	}
}
