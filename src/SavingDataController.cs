using UnityEngine;

/// <summary>
/// Base for preset controllers that can persist their settings and report whether they differ from
/// the chosen preset.
/// </summary>
public abstract class SavingDataController : DataController
{
	public OptionCircler ownOptionCircler;
	public abstract void SaveData ();
	public abstract bool SettingsAreModified ();

	/// <summary>
	/// Closing the menu stores the chosen custom preset.
	/// </summary>
	void OnDisable ()
	{
		SaveData ();
	}
}
