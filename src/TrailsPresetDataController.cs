/*
 * Drives the trails preset option circler. Choosing a preset pushes five option indexes into the
 * sphere quantity, spawn position, blast frequency, playfield size and dodge circlers, and
 * recolors the choice text. Built-in presets are fixed tables, and five custom slots round-trip
 * through PlayerPrefs as five-element int arrays. SaveData runs when the base class is disabled
 * and stores only a custom slot. SettingsAreModified reports whether the circlers still match the
 * chosen built-in preset.
 */
using UnityEngine;
using System.Linq;

public class TrailsPresetDataController : SavingDataController
{
	public DynamicText choiceText;
	/// <summary>
	/// Slots 0 to 4 of every preset, saved or loaded array follow this order, so reordering these
	/// fields changes how stored arrays are read back.
	/// </summary>
	public OptionCircler sphereQuantity,
						 sphereSpawnPosition,
						 blastFrequency,
						 playfieldSize,
						 dodge;

	#region Document value savings
		/// <summary>
		/// Prefix for the per-slot PlayerPrefs keys; custom slot 5 is stored under this text
		/// followed by 5.
		/// </summary>
		[System.NonSerialized] private const string CustomSaveKey = "TrailsPresetDataCustom";
	#endregion

	#region Options
		/// <summary>
		/// currentPresetIndex starts at 0 by default, which no named index uses, so it means the
		/// original all-zero preset.
		/// </summary>
		private int currentPresetIndex,
					achtungIndex = 1,
					claustrophobiaIndex = 2,
					chasingBlastsIndex = 3,
					slowGrowthIndex = 4,
					madnessIndex = 5,
					custom1Index = 6,
					custom2Index = 7,
					custom3Index = 8,
					custom4Index = 9,
					custom5Index = 10;
	#endregion

	public override void reactToSelection(I2.Loc.Localize selection, int selectionIndex)
	{
		currentPresetIndex = selectionIndex;

		// Example: index 1 (achtung) yields {2,0,4,0,3}, so sphere quantity goes to option 2,
		// blast frequency to 4 and dodge to 3, while spawn position and playfield size stay at 0.
		int[] presetSelections = GetPresetSelectionAndSetColor (selectionIndex);
		sphereQuantity.selectOptionByIndex (presetSelections [0]);
		sphereSpawnPosition.selectOptionByIndex (presetSelections [1]);
		blastFrequency.selectOptionByIndex (presetSelections [2]);
		playfieldSize.selectOptionByIndex (presetSelections [3]);
		dodge.selectOptionByIndex (presetSelections [4]);
	}

	private int[] GetCurrentSettings()
	{
		int[] settings = new int[5];
		settings [0] = sphereQuantity.CurrentSelectionIndex;
		settings [1] = sphereSpawnPosition.CurrentSelectionIndex;
		settings [2] = blastFrequency.CurrentSelectionIndex;
		settings [3] = playfieldSize.CurrentSelectionIndex;
		settings [4] = dodge.CurrentSelectionIndex;
		return settings;
	}

	/// <summary>
	/// Every call also sets choiceText.color, including the calls made from SettingsAreModified.
	/// Custom slots return loaded data right away, and any unlisted index falls to all zeros with
	/// white text.
	/// </summary>
	private int[] GetPresetSelectionAndSetColor(int selectionIndex)
	{
		int _sphereQuantity,
			_sphereSpawnPosition,
			_blastFrequency,
			_playfieldSize,
			_dodge;

		if (selectionIndex == madnessIndex) {
			_sphereQuantity = 2;
			_sphereSpawnPosition = 0;
			_blastFrequency = 3;
			_playfieldSize = 4;
			_dodge = 0;

			choiceText.color = OptionCircler.highlightNonStandardSelectionColor;
		} else if (selectionIndex == achtungIndex) {
			_sphereQuantity = 2;
			_sphereSpawnPosition = 0;
			_blastFrequency = 4;
			_playfieldSize = 0;
			_dodge = 3;

			choiceText.color = OptionCircler.highlightNonStandardSelectionColor;
		} else if (selectionIndex == claustrophobiaIndex) {
			_sphereQuantity = 4;
			_sphereSpawnPosition = 0;
			_blastFrequency = 4;
			_playfieldSize = 3;
			_dodge = 3;

			choiceText.color = OptionCircler.highlightNonStandardSelectionColor;
		} else if (selectionIndex == slowGrowthIndex) {
			_sphereQuantity = 3;
			_sphereSpawnPosition = 0;
			_blastFrequency = 0;
			_playfieldSize = 1;
			_dodge = 0;

			choiceText.color = OptionCircler.highlightNonStandardSelectionColor;
		} else if (selectionIndex == chasingBlastsIndex) {
			_sphereQuantity = 5;
			_sphereSpawnPosition = 0;
			_blastFrequency = 1;
			_playfieldSize = 0;
			_dodge = 0;

			choiceText.color = OptionCircler.highlightNonStandardSelectionColor;
		} else if (selectionIndex == custom1Index) {
			choiceText.color = ArenaPresetDataController.highlightCustomPresetColor;
			return GetLoadData (1);
		} else if (selectionIndex == custom2Index) {
			choiceText.color = ArenaPresetDataController.highlightCustomPresetColor;
			return GetLoadData (2);
		} else if (selectionIndex == custom3Index) {
			choiceText.color = ArenaPresetDataController.highlightCustomPresetColor;
			return GetLoadData (3);
		} else if (selectionIndex == custom4Index) {
			choiceText.color = ArenaPresetDataController.highlightCustomPresetColor;
			return GetLoadData (4);
		} else if (selectionIndex == custom5Index) {
			choiceText.color = ArenaPresetDataController.highlightCustomPresetColor;
			return GetLoadData (5);
		} else { // original
			_sphereQuantity = 0;
			_sphereSpawnPosition = 0;
			_blastFrequency = 0;
			_playfieldSize = 0;
			_dodge = 0;

			choiceText.color = Color.white;
		}

		return new int[]{
				_sphereQuantity,
				_sphereSpawnPosition,
				_blastFrequency,
				_playfieldSize,
				_dodge
			};
	}

	public override int getInitialSelection()
	{
		return 0;
	}

	internal override void CustomStart()
	{
		// not needed currently
	}

	public override void SaveData()
	{
		// save nothing if it wasn't a custom preset
		int selectionIndex = ownOptionCircler.CurrentSelectionIndex;
		// Positions 6 to 10 become slots 1 to 5, and any other position keeps 0, so nothing is
		// written for built-in presets.
		int customIndex = 0;
		if (selectionIndex == custom1Index) {
			customIndex = 1;
		} else if (selectionIndex == custom2Index) {
			customIndex = 2;
		} else if (selectionIndex == custom3Index) {
			customIndex = 3;
		} else if (selectionIndex == custom4Index) {
			customIndex = 4;
		} else if (selectionIndex == custom5Index) {
			customIndex = 5;
		}

		if (customIndex != 0) {
			// save
			int[] settings = new int[5];
			settings [0] = sphereQuantity.CurrentSelectionIndex;
			settings [1] = sphereSpawnPosition.CurrentSelectionIndex;
			settings [2] = blastFrequency.CurrentSelectionIndex;
			settings [3] = playfieldSize.CurrentSelectionIndex;
			settings [4] = dodge.CurrentSelectionIndex;

			// Position 10, for example, writes the current indexes under the prefix plus 5 before
			// PlayerPrefs.Save writes them to storage.
			PlayerPrefsX.SetIntArray (getSaveKey (customIndex), settings);
			PlayerPrefs.Save ();
		}
	}

	#region Saving
		private string getSaveKey(int customIndex)
		{
			return CustomSaveKey + customIndex;
		}

		private int[] GetLoadData(int customIndex)
		{
			string saveKey = getSaveKey (customIndex);

			if (PlayerPrefs.HasKey (saveKey)) {

				int[] settings = PlayerPrefsX.GetIntArray (saveKey);

				// A missing key, a null array or a length other than five all fall back to zeros,
				// so the circlers receive original-preset indexes.
				if (settings != null && settings.Length == 5) { // if intended size
					return settings;
				} else { // faulty save
					return new int[]{
						0,
						0,
						0,
						0,
						0
					};
				}
			} else {
				return new int[]{
					0,
					0,
					0,
					0,
					0
				};
			}
		}
	#endregion

	public override bool SettingsAreModified()
	{
		// not modified if the selected preset save key is selected
		if (currentPresetIndex == custom1Index
			|| currentPresetIndex == custom2Index
			|| currentPresetIndex == custom3Index
			|| currentPresetIndex == custom4Index
			|| currentPresetIndex == custom5Index
		) {
			return false;
		} else { // not a custom preset
			// Example: chasing blasts (3) expects {5,0,1,0,0}, so moving blast frequency to option
			// 2 gives {5,0,2,0,0} and this returns true.
			return !GetPresetSelectionAndSetColor (currentPresetIndex)
				.SequenceEqual (GetCurrentSettings ());
		}
	}
}
