using System.Collections.Generic;

/// <summary>
/// Hands out the player colours in the order they were given.
/// </summary>
public class ColorOrderPicker
{
	private List<ColorContainer> colors;

	/// <summary>
	/// Keeps its own copy of the list, so later changes to the given list don't reach it.
	/// </summary>
	public void Initialize(List<ColorContainer> colors)
	{
		this.colors = new List<ColorContainer>(colors);
	}
}
