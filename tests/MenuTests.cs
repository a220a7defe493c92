/*
 * Drives the menu through Program.Execute commands and checks what they leave behind: the static
 * modifier values, circler selection indexes, custom presets stored in PlayerPrefs, focus and
 * hover colours, button motion and which map is shown. The constructor clears PlayerPrefs and
 * calls Program.Start before every test, so each test starts from the default selections with no
 * stored custom slot. The helpers look objects up by name and read their components.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The option circlers, presets, focus, button push and map choice, in the menu built by MenuScene and driven by
/// the start's commands.
/// </summary>
public class MenuTests
{
	public MenuTests()
	{
		// DeleteAll empties only the in-memory dictionary, not PlayerPrefs.txt, so custom slots
		// stored by an earlier test are gone for this one.
		PlayerPrefs.DeleteAll();
		Program.Start(1280, 720);
	}

	static T Get<T>(string name)
	{
		// GameObject.Find sees only active objects under active parents, so a hidden or missing
		// name throws NullReferenceException here instead of returning null.
		return GameObject.Find(name).GetComponent<T>();
	}

	static void Run(params string[] commands)
	{
		// Commands run in the given order, so each one sees the effects of the ones before it.
		foreach (string command in commands)
		{
			Program.Execute(command);
		}
	}

	static int[] Selections(params string[] circlers)
	{
		// Gives the indexes in argument order, so a whole preset array can be compared in one
		// assert.
		return circlers.Select(name => Get<OptionCircler>(name).CurrentSelectionIndex).ToArray();
	}

	/// <summary>
	/// The five settings of each preset, in the order of its preset arrays.
	/// </summary>
	static int[] RainSelections()
	{
		return Selections("RainSphereQuantity", "RainPlayfieldSize", "RainDodge", "RainCenterWall", "RainGoldenGoal");
	}

	static int[] TrailsSelections()
	{
		return Selections("TrailsSphereQuantity", "TrailsSpawnPosition", "TrailsBlastFrequency", "TrailsPlayfieldSize", "TrailsDodge");
	}

	[Fact]
	public void ArenaCirclersSetTheArenaModifiers()
	{
		// One right step from the default on each circler; the asserts show which value that step
		// sets.
		Run("press ArenaDodgeRight", "press ArenaPlayfieldSizeRight", "press ArenaSphereQuantityRight", "press ArenaSpawnPositionRight");
		Assert.Equal(DodgeModifiedBehavior.off, ArenaDodgeDataController.DodgeBehavior);
		Assert.Equal(PlayfieldSizeModifier.large, ArenaPlayfieldsizeDataController.PlayfieldSize);
		Assert.Equal(SphereQuantityModification.few, ArenaSphereQuantityDataController.SphereQuantity);
		Assert.Equal(SphereSpawnPositionModification.center, ArenaSphereSpawnPositionDataController.SpawnPosition);
	}

	[Fact]
	public void GoalCirclersSetTheGoalModifiers()
	{
		// The Goal dodge circler needs two right steps to reach off, where the Arena one needs
		// one.
		Run("press GoalDodgeRight", "press GoalDodgeRight", "press GoalPlayfieldSizeRight", "press GoalSphereQuantityRight");
		Assert.Equal(DodgeModifiedBehavior.off, GoalDodgeDataController.DodgeBehavior);
		Assert.Equal(PlayfieldSizeModifier.large, GoalPlayfieldsizeDataController.PlayfieldSize);
		Assert.Equal(SphereQuantityModification.few, GoalSphereQuantityDataController.SphereQuantity);
	}

	[Fact]
	public void RainCirclersSetTheRainModifiers()
	{
		Run("press RainSphereQuantityRight", "press RainPlayfieldSizeRight", "press RainDodgeRight", "press RainCenterWallRight", "press RainGoldenGoalRight");
		Assert.Equal(SphereQuantityModification.few, RainSphereQuantityDataController.SphereQuantity);
		Assert.Equal(PlayfieldSizeModifier.large, RainPlayfieldsizeDataController.PlayfieldSize);
		Assert.Equal(DodgeModifiedBehavior.fly, RainDodgeDataController.DodgeBehavior);
		Assert.Equal(RainWallModification.disabled, RainCenterWallDataController.RainWallModification);
		// Golden goal has no static checked here, so the test reads the circler's index: one step
		// from 0 gives 1.
		Assert.Equal(1, Get<OptionCircler>("RainGoldenGoal").CurrentSelectionIndex);
	}

	[Fact]
	public void TrailsCirclersSetTheTrailsModifiers()
	{
		Run("press TrailsSphereQuantityRight", "press TrailsSpawnPositionRight", "press TrailsBlastFrequencyRight", "press TrailsPlayfieldSizeRight", "press TrailsDodgeRight");
		Assert.Equal(SphereQuantityModification.few, TrailsSphereQuantityDataController.SphereQuantity);
		Assert.Equal(SphereSpawnPositionModification.center, TrailsSphereSpawnPositionDataController.SpawnPosition);
		Assert.Equal(1, Get<OptionCircler>("TrailsBlastFrequency").CurrentSelectionIndex);
		Assert.Equal(PlayfieldSizeModifier.large, TrailsPlayfieldSizeDataController.PlayfieldSize);
		Assert.Equal(DodgeModifiedBehavior.noShots, TrailsDodgeDataController.DodgeBehavior);
	}

	[Fact]
	public void CirclersWrapRoundBothWays()
	{
		// A left step from the default wraps to off, and a right step from off wraps back to
		// standard.
		Run("press TrailsDodgeLeft");
		Assert.Equal(DodgeModifiedBehavior.off, TrailsDodgeDataController.DodgeBehavior);
		Run("press TrailsDodgeRight");
		Assert.Equal(DodgeModifiedBehavior.standard, TrailsDodgeDataController.DodgeBehavior);
	}

	[Fact]
	public void ArenaDodgeIgnoresUnknownIndexes()
	{
		Run("press ArenaDodgeRight");
		// Index 2 goes straight to reactToSelection, bypassing the circler; the static keeps the
		// off set by the press, so the unknown index changes nothing.
		Get<ArenaDodgeDataController>("ArenaDodge").reactToSelection(null, 2);
		Assert.Equal(DodgeModifiedBehavior.off, ArenaDodgeDataController.DodgeBehavior);
	}

	[Fact]
	public void RainPresetSetsItsCirclersAndTellsAChangedPreset()
	{
		// Five right steps reach the preset whose settings are 2,4,0,1,0; its circlers then match
		// it, and one more dodge step makes it count as modified.
		Run(Enumerable.Repeat("press RainPresetRight", 5).ToArray());
		Assert.Equal(new[] { 2, 4, 0, 1, 0 }, RainSelections());
		RainPresetDataController preset = Get<RainPresetDataController>("RainPreset");
		Assert.False(preset.SettingsAreModified());
		Run("press RainDodgeRight");
		Assert.True(preset.SettingsAreModified());
	}

	[Fact]
	public void RainCustomSlotIsStoredOnClosingAndReadBackInANewRun()
	{
		// Two left steps reach the custom slot, a dodge step changes it, and deactivating the
		// preset stores it; PlayerPrefs is not cleared before the second start.
		Run("press RainPresetLeft", "press RainPresetLeft", "press RainDodgeRight", "deactivate RainPreset");
		Program.Start(1280, 720);
		Run("press RainPresetLeft");
		// In the new run the first left step shows all zeros and the second reaches the stored
		// slot with dodge at 1, which again counts as unmodified.
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, RainSelections());
		Run("press RainPresetLeft");
		Assert.Equal(new[] { 0, 0, 1, 0, 0 }, RainSelections());
		Assert.False(Get<RainPresetDataController>("RainPreset").SettingsAreModified());
	}

	[Fact]
	public void TrailsPresetSetsItsCirclersAndItsCustomSlotIsStored()
	{
		Run(Enumerable.Repeat("press TrailsPresetRight", 5).ToArray());
		// Five right steps give 2,0,3,4,0; a sixth reaches a slot of zeros, and after a dodge step
		// it is stored in the comma-joined form PlayerPrefsX.SetIntArray writes.
		Assert.Equal(new[] { 2, 0, 3, 4, 0 }, TrailsSelections());
		Run("press TrailsPresetRight", "press TrailsDodgeRight", "deactivate TrailsPreset");
		Assert.Equal("0,0,0,0,1", PlayerPrefs.GetString("TrailsPresetDataCustom1"));
	}

	[Fact]
	public void AFaultyStoredCustomPresetReadsAsZeros()
	{
		// This string parses as three ints in PlayerPrefsX.GetIntArray, so the zeros expected
		// after six right steps come from it holding fewer than the five settings.
		PlayerPrefs.SetString("TrailsPresetDataCustom1", "1,2,3");
		Run(Enumerable.Repeat("press TrailsPresetRight", 6).ToArray());
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, TrailsSelections());
	}

	[Fact]
	public void ArrowsMoveTheFocusAndChangeTheFocusedCircler()
	{
		OneSwitchSpacePlayerSelector oneSwitch = Get<OneSwitchSpacePlayerSelector>("OneSwitch");
		Assert.Equal(oneSwitch.oneSwitchPlayerSelectTextColor, Get<DynamicText>("OneSwitchLabel0").color);
		Run("key DownArrow");
		Assert.Equal(oneSwitch.originalPlayerSelectTextColor, Get<DynamicText>("OneSwitchLabel1").color);
		Assert.Equal(new Color32(255, 255, 0, 255), Get<RageSpline>("ArenaDodgeRight").Mfilter.mesh.colors32[0]);
		// The right arrow acts on the focused circler, giving the same off as pressing
		// ArenaDodgeRight.
		Run("key RightArrow");
		Assert.Equal(DodgeModifiedBehavior.off, ArenaDodgeDataController.DodgeBehavior);

		Run("hover GoalDodgeLeft true");
		Assert.Equal(new Color32(255, 255, 0, 255), Get<RageSpline>("GoalDodgeRight").Mfilter.mesh.colors32[0]);
		// Once both hovers end, Goal returns to grey 210 and Arena is yellow again, the row the
		// arrows had focused.
		Run("hover GoalDodgeLeft false", "hover ArenaDodgeLeft false");
		Assert.Equal(new Color32(210, 210, 210, 255), Get<RageSpline>("GoalDodgeRight").Mfilter.mesh.colors32[0]);
		Assert.Equal(new Color32(255, 255, 0, 255), Get<RageSpline>("ArenaDodgeRight").Mfilter.mesh.colors32[0]);
	}

	[Fact]
	public void PressedButtonJumpsOutAndEasesBack()
	{
		Transform left = GameObject.Find("ArenaDodgeLeft").transform;
		// Called directly with no frame run: the left button jumps from -150 to -198 at once, is
		// between -180 and -170 after 0.2 s, and is back at -150, to 3 decimals, after 0.4 s.
		Get<OptionCircler>("ArenaDodge").ButtonPressed(true);
		Assert.Equal(-198f, left.localPosition.x);
		Run("wait 0.2");
		Assert.InRange(left.localPosition.x, -180f, -170f);
		Run("wait 0.2");
		Assert.Equal(-150f, left.localPosition.x, 3);
	}

	[Fact]
	public void MapButtonsCycleTheMaps()
	{
		MapPresenter presenter = Get<MapPresenter>("Maps");
		// Only the current map is active; right moves to the second, and two lefts from there wrap
		// past the first to the third.
		Assert.Equal(new[] { true, false, false }, presenter.maps.Select(map => map.activeSelf));
		Run("press MapRight");
		Assert.Equal(new[] { false, true, false }, presenter.maps.Select(map => map.activeSelf));
		Run("press MapLeft", "press MapLeft");
		Assert.Equal(new[] { false, false, true }, presenter.maps.Select(map => map.activeSelf));
	}
}
