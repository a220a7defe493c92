/*
 * Checks scene parts after Program.Start at a given screen size: the colour circles' growth and
 * colours, background detail against screen height, the display's position, demo-mode switches,
 * quick-game values, the hover logger and the re-added mesh collider. Each test calls
 * Program.Start itself, some at two sizes.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The background, demo mode, quick game and the small scene components, in the menu
/// built by MenuScene and started by the start.
/// </summary>
public class SceneTests
{
	static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static void AssertCircle(Transform circle, float scale, int colourIndex)
	{
		Assert.Equal(scale, circle.localScale.x, 2);
		Color32 colour = GlobalColors.getPlayerColorsCopy()[colourIndex].Color;
		colour.a = 30;
		Assert.Equal(colour, circle.GetComponent<RageSpline>().Mfilter.mesh.colors32[1]);
	}

	[Fact]
	public void ColourCirclesGrowFromBackDatedStartsAndRestartInTheNextColour()
	{
		Program.Start(1280, 720);
		List<Transform> circles = GameObject.Find("ColorCircles").transform.children;
		Assert.Equal(15, circles.Count);
		Program.Execute("wait 1");
		for (int i = 1; i < 15; i++)
		{
			// For i = 1 after one second: 59 + 0.5 * (1 + 14 * 3.5) = 84, colour (14 - 1) % 12 =
			// 1; each later circle is 1.75 smaller.
			AssertCircle(circles[i], 59 + 0.5f * (1 + (15 - i) * 3.5f), (14 - i) % 12);
		}
		// Circle 0 is 0.5 above 59 in colour 3; 3.5 s later circle 1 is at that size in colour 4.
		AssertCircle(circles[0], 59.5f, 3);
		Program.Execute("wait 3.5");
		AssertCircle(circles[1], 59.5f, 4);
	}

	[Fact]
	public void BackgroundCircleDetailFollowsTheScreenHeight()
	{
		Program.Start(1280, 790);
		RageSpline spline = Get<RageSpline>("Background");
		Assert.Equal(32, spline.VertexDensity);
		Assert.Equal(1.275f, spline.antiAliasingWidth, 4);
		Program.Start(1920, 1080);
		spline = Get<RageSpline>("Background");
		Assert.Equal(64, spline.VertexDensity);
		Assert.Equal(0.85f, spline.antiAliasingWidth, 4);
	}

	[Fact]
	public void MapAndModifierDisplaySitsItsDistanceFromTheLeftEdge()
	{
		Program.Start(1280, 720);
		// At 1280 wide: -1280 / 1.44 / 2 + 20 = -444.44 + 20 ≈ -424.44.
		Assert.Equal(-1280 / 1.44f / 2 + 20, GameObject.Find("MapAndModifierDisplay").transform.localPosition.x, 3);
	}

	[Fact]
	public void DemoModeKeysFlipItsSwitches()
	{
		Program.Start(1280, 720);
		void PressDemoKeys()
		{
			foreach (string key in new[] { "key D", "key I", "key F" })
			{
				Program.Execute(key);
			}
		}
		// Start values are read first, so the test holds whichever way they begin; the second
		// round of presses flips them back for later tests.
		bool dyingBlocked = DemoMode.DyingIsBlocked(), simulating = DemoMode.InputSimulationEnabled(), circleStays = DemoMode.ForceCircleStay();
		PressDemoKeys();
		Assert.Equal(!dyingBlocked, DemoMode.DyingIsBlocked());
		Assert.Equal(!simulating, DemoMode.InputSimulationEnabled());
		Assert.Equal(!circleStays, DemoMode.ForceCircleStay());
		PressDemoKeys();
	}

	[Fact]
	public void SimulatedInputFiresOnLongFramesOnlyInTheAnimationState()
	{
		Program.Start(1280, 720);
		for (int i = 0; i < 20; i++)
		{
			Engine.Frame(2);
			Assert.True(DemoMode.ShouldSimulateInput());
		}
		// Leaving the state set by the start stops simulated input even on long frames.
		UniversalGameController.Instance.gamestate = GameStates.outsidePlay;
		Assert.False(DemoMode.ShouldSimulateInput());
	}

	[Fact]
	public void QuickGameShortensTheRoundAndTheCountdowns()
	{
		// Set to 10 first, so reading 1 after the start shows the quick game wrote it.
		GlobalData.pointsPerPlayerToWinRound = 10;
		Program.Start(1280, 720);
		Assert.Equal(1, GlobalData.pointsPerPlayerToWinRound);
		ScoreBoardPauseMessage message = Get<ScoreBoardPauseMessage>("QuickGame");
		Assert.Equal(new[] { 5, 5, 5 }, new[] { message.countdownTimeForPlayFreeForAll, message.countdownTimeForPlayTeams, message.countdownTimeForPractice });
	}

	[Fact]
	public void HoverDetectorLogsNumberedEventsAndHoversOnlyWhileEnabled()
	{
		Program.Start(1280, 720);
		TextWriter console = System.Console.Out;
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		Program.Execute("press HoverDetector");
		Program.Execute("hover HoverDetector true");
		// While disabled, the unhover logs nothing, yet the next press still logs press and click,
		// numbered on from 4.
		Get<HoverDetector>("HoverDetector").enabled = false;
		Program.Execute("hover HoverDetector false");
		Program.Execute("press HoverDetector");
		System.Console.SetOut(console);
		Assert.Equal(new[] {
			"0 press   HoverDetector is over True", "1 press   HoverDetector is over False", "2 click   HoverDetector",
			"3 hover   HoverDetector is over True",
			"4 press   HoverDetector is over True", "5 press   HoverDetector is over False", "6 click   HoverDetector",
		}, log.ToString().Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void ForcedMeshColliderComesBackAfterItIsDestroyed()
	{
		Program.Start(1280, 720);
		ForceMeshCollider force = Get<ForceMeshCollider>("Collider");
		MeshCollider first = force.GetComponent<MeshCollider>();
		Assert.NotNull(first);
		Object.Destroy(first);
		Assert.Null(force.GetComponent<MeshCollider>());
		Program.Execute("wait 0.02");
		Assert.NotNull(force.GetComponent<MeshCollider>());
		Assert.Same(force.meshCollider, force.GetComponent<MeshCollider>());
	}
}
