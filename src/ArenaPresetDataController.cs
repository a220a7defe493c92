using UnityEngine;

/// <summary>
/// Holds the colour that marks a custom preset; the preset controllers colour their choice text with it.
/// </summary>
public class ArenaPresetDataController
{
	public static Color highlightCustomPresetColor = new Color(0.4f, 0.8f, 1f);
}
