/*
 * Tests static services on hand-made data: GlobalColors colour scores after a game and before the
 * first one, and GlobalPrefabManager's ink droplet pool. The helpers install twelve colours whose
 * red rises in twelfths and give two players, colour 3 with 1 point and colour 7 with 5.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The code keeps its state in statics, as Unity code does, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ServiceTests
{
	static List<ColorContainer> SetTwelvePlayerColors()
	{
		List<ColorContainer> colors = Enumerable.Range(0, 12).Select(i => new ColorContainer(new Color(i / 12f, 0, 0), i)).ToList();
		GlobalColors.setPlayerColors(colors);
		return colors;
	}

	static List<PlayerData> ThreeWithOneAndSevenWithFive(List<ColorContainer> colors)
	{
		return new List<PlayerData> {
			new PlayerData { Color = colors[3], Points = 1 },
			new PlayerData { Color = colors[7], Points = 5 },
		};
	}

	[Fact]
	public void ColourScoresRankByPointsAfterAGameAndPutUnusedColoursLast()
	{
		List<ColorContainer> colors = SetTwelvePlayerColors();
		// Before any game colour i scores -500 - i: 0 gives -500, 11 gives -511.
		GlobalColors.initializeColorScores();
		Assert.Equal(-500, colors[0].ScoreDuringLastGame);
		Assert.Equal(-511, colors[11].ScoreDuringLastGame);

		// After a game the higher points rank first, 500 then 499, and unused colours drop to
		// -50000 - i.
		GlobalColors.updateColorScores(ThreeWithOneAndSevenWithFive(colors), false);
		Assert.Equal(500, colors[7].ScoreDuringLastGame);
		Assert.Equal(499, colors[3].ScoreDuringLastGame);
		Assert.Equal(-50000, colors[0].ScoreDuringLastGame);
		Assert.Equal(-50011, colors[11].ScoreDuringLastGame);
	}

	[Fact]
	public void ColourScoresBeforeTheFirstGameFollowTheGivenOrder()
	{
		List<ColorContainer> colors = SetTwelvePlayerColors();
		// With the flag true the list order decides, so colour 3, listed first, gets 500 despite
		// fewer points.
		GlobalColors.updateColorScores(ThreeWithOneAndSevenWithFive(colors), true);
		Assert.Equal(500, colors[3].ScoreDuringLastGame);
		Assert.Equal(499, colors[7].ScoreDuringLastGame);
	}

	[Fact]
	public void InkDropletPoolIsMadeOnceGrowsWhenFullAndIsRebuiltForANewScreenHeight()
	{
		Engine.Reset();
		Screen.SetResolution(1280, 720, false);
		SetTwelvePlayerColors();
		GameObject droplet = new GameObject("droplet");
		droplet.AddComponent<InkDroppletScript>();
		GlobalPrefabManager.InkDroppletPrefab = droplet;
		GlobalPrefabManager.playerAvatarPrefab = new GameObject("avatar");
		// The avatar prefab and manager are set up before the droplet pool is first requested.
		GlobalPrefabManager.getPlayerAvatarManager();

		PrefabManager<InkDroppletScript> pool = GlobalPrefabManager.getInkDroppletManager();
		Assert.Same(pool, GlobalPrefabManager.getInkDroppletManager());
		int size = GlobalPrefabManager.CurrentNumberOfDropplets;
		// Taking exactly the pool size gives distinct droplets without growth; one more grows the
		// count by one.
		List<InkDroppletScript> used = Enumerable.Range(0, size).Select(i => pool.getObject()).ToList();
		Assert.Equal(size, used.Distinct().Count());
		Assert.Equal(size, GlobalPrefabManager.CurrentNumberOfDropplets);

		InkDroppletScript extra = pool.getObject();
		Assert.DoesNotContain(extra, used);
		Assert.Equal(size + 1, GlobalPrefabManager.CurrentNumberOfDropplets);

		// A new height keeps the same pool object but resets it to 1080 / 500 = 2.16 pixels per
		// world unit and leaves the earlier droplets inactive.
		Screen.SetResolution(1920, 1080, false);
		Assert.Same(pool, GlobalPrefabManager.getInkDroppletManager());
		Assert.Equal(1080 / 500f, pool.PixelsPerWorldUnit);
		Assert.All(used, script => Assert.False(script.gameObject.activeSelf));

		pool.getObject();
		// Turns off the grown extra droplet too, not just the first pool.
		GlobalPrefabManager.deactivateAllGameObjects();
		Assert.False(extra.gameObject.activeSelf);
		Assert.All(used, script => Assert.False(script.gameObject.activeSelf));
	}
}
