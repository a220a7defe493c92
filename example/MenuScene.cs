/*
 * Builds the whole menu scene from code: colours, pooled prefabs, one option circler per entry of
 * Circlers, the preset links, the focus chain, the map choice, the background and the
 * single-purpose controller objects. Build runs these steps in a fixed order, because later steps
 * read what earlier ones made. LinkPresets and BuildFocus look circlers up by name in the
 * dictionary Build fills, and BuildFocus walks the table in menu order. Build only creates and
 * wires objects; Program.Start calls the CustomStart methods afterwards and runs the first frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the menu in code, as the scene file does in Unity: its objects, their components and their links.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// The option circlers in menu order, with their number of choices and the data controller that keeps the
	/// setting (none for Rain golden goal and Trails blast frequency).
	/// </summary>
	public static readonly (string name, int choices, System.Type controller)[] Circlers = {
		("ArenaDodge", 2, typeof(ArenaDodgeDataController)),
		("ArenaPlayfieldSize", 5, typeof(ArenaPlayfieldsizeDataController)),
		("ArenaSphereQuantity", 6, typeof(ArenaSphereQuantityDataController)),
		("ArenaSpawnPosition", 2, typeof(ArenaSphereSpawnPositionDataController)),
		("GoalDodge", 3, typeof(GoalDodgeDataController)),
		("GoalPlayfieldSize", 5, typeof(GoalPlayfieldsizeDataController)),
		("GoalSphereQuantity", 6, typeof(GoalSphereQuantityDataController)),
		("RainPreset", 11, typeof(RainPresetDataController)),
		("RainSphereQuantity", 6, typeof(RainSphereQuantityDataController)),
		("RainPlayfieldSize", 5, typeof(RainPlayfieldsizeDataController)),
		("RainDodge", 3, typeof(RainDodgeDataController)),
		("RainCenterWall", 2, typeof(RainCenterWallDataController)),
		("RainGoldenGoal", 2, null),
		("TrailsPreset", 11, typeof(TrailsPresetDataController)),
		("TrailsSphereQuantity", 6, typeof(TrailsSphereQuantityDataController)),
		("TrailsSpawnPosition", 2, typeof(TrailsSphereSpawnPositionDataController)),
		("TrailsBlastFrequency", 5, null),
		("TrailsPlayfieldSize", 5, typeof(TrailsPlayfieldSizeDataController)),
		("TrailsDodge", 4, typeof(TrailsDodgeDataController)),
	};

	public static void Build()
	{
		BuildColors();
		BuildPrefabs();
		// The curve is static and shared by every OptionCirclerButon, so it is set once before any
		// button exists: a straight line from (0,0) to (1,1).
		OptionCirclerButon.splineReturnCurve = AnimationCurve.Linear(0, 0, 1, 1);

		Dictionary<string, OptionCircler> circlers = new Dictionary<string, OptionCircler>();
		// Each circler is built before LinkPresets and BuildFocus run, because both index the
		// dictionary by the names in Circlers.
		foreach ((string name, int choices, System.Type controller) in Circlers)
		{
			circlers[name] = BuildCircler(name, choices, controller);
		}
		LinkPresets(circlers);
		BuildFocus(circlers);
		BuildMaps();
		BuildBackground();

		new GameObject("MapAndModifierDisplay").AddComponent<MapAndModifierDisplay>().distanceToLeftBorder = 20;

		GameObject demoMode = new GameObject("DemoMode");
		// Components added to an inactive object are not awoken until it is activated, so the
		// private fields below are in place before DemoMode's own start-up code runs.
		demoMode.SetActive(false);
		DemoMode demo = demoMode.AddComponent<DemoMode>();
		SetField(demo, "demoModeActive", true);
		SetField(demo, "inputForSimulatedInput", KeyCode.I);
		SetField(demo, "inputForDeathAllowed", KeyCode.D);
		SetField(demo, "inputForForceCircleStay", KeyCode.F);
		demoMode.SetActive(true);

		// The component's Awake stores it in UniversalGameController.Instance; the menu starts in
		// the animation state.
		new GameObject("GameController").AddComponent<UniversalGameController>().gamestate = GameStates.animation;

		GameObject quickGame = new GameObject("QuickGame");
		MakeQuickGame makeQuickGame = quickGame.AddComponent<MakeQuickGame>();
		makeQuickGame.makeQuick = true;
		// The pause message sits on the same QuickGame object and keeps its default 10-second
		// countdowns.
		makeQuickGame.finalMessage = quickGame.AddComponent<ScoreBoardPauseMessage>();

		new GameObject("HoverDetector").AddComponent<HoverDetector>();
		new GameObject("Collider").AddComponent<ForceMeshCollider>();
	}

	private static void BuildColors()
	{
		new GameObject("GlobalColors").AddComponent<GlobalColors>();
		List<ColorContainer> playerColors = new List<ColorContainer>();
		for (int i = 0; i < 12; i++)
		{
			// Twelve player colours with IDs 0 to 11. Because 5 and 7 share no factor with 12, red
			// and green each take all twelve steps of 1/11 once. For example, i = 1 gives (5/11,
			// 7/11, 10/11), and i = 0 gives pure blue.
			playerColors.Add(new ColorContainer(new Color((i * 5 % 12) / 11f, (i * 7 % 12) / 11f, 1 - i / 11f), i));
		}
		GlobalColors.setPlayerColors(playerColors);
		// Team colours take IDs 14 and 15, apart from the player IDs 0 to 11.
		GlobalColors.setTeamColors(new List<ColorContainer> {
			new ColorContainer(new Color(1, 0.3f, 0.2f), 14),
			new ColorContainer(new Color(0.2f, 0.5f, 1), 15),
		});
		GlobalColors.setRaylColor(new Color(0.5f, 0.5f, 0.5f));
		GlobalColors.setLevelBackgroundColor(new Color(0.1f, 0.1f, 0.15f));
	}

	/// <summary>
	/// Prefabs are inactive objects, so that they take no part in the scene.
	/// </summary>
	private static void BuildPrefabs()
	{
		GlobalPrefabManager.InkDroppletPrefab = Prefab<InkDroppletScript>("InkDropplet");
		GlobalPrefabManager.BlastPrefab = Prefab<BlastScript>("Blast");
		// Unlike the other prefabs, the avatar template is an empty inactive object with no
		// script.
		GlobalPrefabManager.playerAvatarPrefab = new GameObject("PlayerAvatar");
		GlobalPrefabManager.playerAvatarPrefab.SetActive(false);
		GlobalPrefabManager.touchInputBorderPrefab = Prefab<TouchInputBorder>("TouchInputBorder");
	}

	/// <summary>
	/// The template is made inactive before the component is added, so the component is not awoken
	/// on the template itself; only clones made from it take part.
	/// </summary>
	private static GameObject Prefab<T>(string name) where T : Component, new()
	{
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		prefab.AddComponent<T>();
		return prefab;
	}

	/// <summary>
	/// An object NAME with the circler and its data controller, buttons NAMELeft and NAMERight, and one label
	/// object per choice.
	/// </summary>
	private static OptionCircler BuildCircler(string name, int choices, System.Type controllerType)
	{
		GameObject circlerObject = new GameObject(name);
		OptionCircler circler = circlerObject.AddComponent<OptionCircler>();
		if (controllerType != null)
		{
			// The controller type is known only at run time, so the generic AddComponent is closed
			// over it by reflection and invoked on the circler's object.
			circler.dataController = (DataController)typeof(GameObject).GetMethod("AddComponent")
				.MakeGenericMethod(controllerType).Invoke(circlerObject, null);
			FillOptions(circler.dataController, choices);
		}
		// The circler and its two buttons point at each other through master, so a pressed button
		// can call back into its circler.
		circler.leftButton = BuildButton(name + "Left", circlerObject, true);
		circler.rightButton = BuildButton(name + "Right", circlerObject, false);
		circler.leftButton.master = circler;
		circler.rightButton.master = circler;
		for (int i = 0; i < choices; i++)
		{
			// Label objects are named NAMELabel0, NAMELabel1 and so on, with term "NAME/i". For
			// example, the third RainDodge label gets the term "RainDodge/2".
			GameObject label = Child(name + "Label" + i, circlerObject);
			I2.Loc.Localize choice = label.AddComponent<I2.Loc.Localize>();
			choice.Term = name + "/" + i;
			label.AddComponent<DynamicText>();
			circler.choices.Add(choice);
		}
		return circler;
	}

	/// <summary>
	/// A controller's options are the values of its enum, in enum order.
	/// </summary>
	private static void FillOptions(DataController controller, int choices)
	{
		FieldInfo field = controller.GetType().GetField("options");
		// A controller without a public options field is left untouched.
		if (field == null)
		{
			return;
		}
		// The field's own list type is instantiated, and its first generic argument is taken as
		// the enum. Only the first choices values are kept, so an enum of five values with choices
		// 3 yields its first three values in declaration order.
		IList options = (IList)System.Activator.CreateInstance(field.FieldType);
		foreach (object value in System.Enum.GetValues(field.FieldType.GetGenericArguments()[0]))
		{
			if (options.Count < choices)
			{
				options.Add(value);
			}
		}
		field.SetValue(controller, options);
	}

	private static OptionCirclerButon BuildButton(string name, GameObject parent, bool isLeft)
	{
		GameObject buttonObject = Child(name, parent);
		// The buttons sit 150 units left and right of their parent.
		buttonObject.transform.localPosition = new Vector3(isLeft ? -150 : 150, 0, 0);
		OptionCirclerButon button = buttonObject.AddComponent<OptionCirclerButon>();
		button.isLeftButton = isLeft;
		button.movingRagespline = buttonObject.AddComponent<RageSpline>();
		return button;
	}

	private static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	private static void LinkPresets(Dictionary<string, OptionCircler> circlers)
	{
		// The casts hold because Circlers gives these two entries these controller types. A
		// different type in the table would make the cast throw.
		RainPresetDataController rain = (RainPresetDataController)circlers["RainPreset"].dataController;
		rain.ownOptionCircler = circlers["RainPreset"];
		// A DynamicText is added to the preset's own circler object, for the controller to colour
		// its choice text.
		rain.choiceText = circlers["RainPreset"].gameObject.AddComponent<DynamicText>();
		rain.sphereQuantity = circlers["RainSphereQuantity"];
		rain.playfieldSize = circlers["RainPlayfieldSize"];
		rain.dodge = circlers["RainDodge"];
		rain.centerWall = circlers["RainCenterWall"];
		// RainGoldenGoal and TrailsBlastFrequency have no data controller, yet they are linked
		// here as circlers, so the presets can still set them.
		rain.goldenGoal = circlers["RainGoldenGoal"];

		TrailsPresetDataController trails = (TrailsPresetDataController)circlers["TrailsPreset"].dataController;
		trails.ownOptionCircler = circlers["TrailsPreset"];
		trails.choiceText = circlers["TrailsPreset"].gameObject.AddComponent<DynamicText>();
		trails.sphereQuantity = circlers["TrailsSphereQuantity"];
		trails.sphereSpawnPosition = circlers["TrailsSpawnPosition"];
		trails.blastFrequency = circlers["TrailsBlastFrequency"];
		trails.playfieldSize = circlers["TrailsPlayfieldSize"];
		trails.dodge = circlers["TrailsDodge"];
	}

	/// <summary>
	/// OneSwitch, then the circlers, linked down and up in menu order; the focus starts on OneSwitch.
	/// </summary>
	private static void BuildFocus(Dictionary<string, OptionCircler> circlers)
	{
		GameObject oneSwitchObject = new GameObject("OneSwitch");
		OneSwitchSpacePlayerSelector oneSwitch = oneSwitchObject.AddComponent<OneSwitchSpacePlayerSelector>();
		oneSwitch.originalPlayerSelectTextColor = Color.white;
		oneSwitch.oneSwitchPlayerSelectTextColor = new Color(0.3f, 1, 0.5f);
		// Two label texts are added for the selector to recolour, between white and green.
		for (int i = 0; i < 2; i++)
		{
			oneSwitch.textsToModify.Add(Child("OneSwitchLabel" + i, oneSwitchObject).AddComponent<DynamicText>());
		}

		FocusGuardianNormal guardian = new GameObject("Guardian").AddComponent<FocusGuardianNormal>();
		// The guardian's Start calls getFocus(true) on currentFocusHolder, so the holder must be
		// set before the first frame.
		guardian.currentFocusHolder = oneSwitch;
		oneSwitch.guardian = guardian;

		// This builds a vertical chain: OneSwitch, then each circler in table order. OneSwitch has
		// no up link and TrailsDodge no down link, so the guardian hands those arrow presses to
		// the item itself.
		MenuItemInterface previous = oneSwitch;
		foreach ((string name, int choices, System.Type controller) in Circlers)
		{
			previous.selectOnDown = circlers[name];
			circlers[name].selectOnUp = previous;
			previous = circlers[name];
		}
	}

	private static void BuildMaps()
	{
		GameObject mapsObject = new GameObject("Maps");
		MapPresenter presenter = mapsObject.AddComponent<MapPresenter>();
		// Three empty children, Map1 to Map3. MapPresenter shows index 0 on Start and wraps round
		// in both directions.
		for (int i = 1; i <= 3; i++)
		{
			presenter.maps.Add(Child("Map" + i, mapsObject));
		}
		presenter.leftButton = BuildButton("MapLeft", mapsObject, true);
		presenter.rightButton = BuildButton("MapRight", mapsObject, false);
		foreach (OptionCirclerButon button in new[] { presenter.leftButton, presenter.rightButton })
		{
			// isMapSelectButton and mapPresenter direct these buttons to the presenter, since they
			// have no circler master. They are drawn at half size.
			button.isMapSelectButton = true;
			button.mapPresenter = presenter;
			button.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		}
	}

	private static void BuildBackground()
	{
		GameObject colorCircles = new GameObject("ColorCircles");
		ColorCircleMaster master = colorCircles.AddComponent<ColorCircleMaster>();
		GameObject circleObject = Child("ColorCircle", colorCircles);
		// The initial colour circle and the master point at each other; the circle's spline uses a
		// vertex density of 16.
		circleObject.AddComponent<RageSpline>().VertexDensity = 16;
		master.initialCircle = circleObject.AddComponent<ColorCircle>();
		master.initialCircle.colorCircleMaster = master;

		GameObject background = new GameObject("Background");
		// The background spline is scaled 59 times in x and y.
		background.transform.localScale = new Vector3(59, 59, 1);
		background.AddComponent<RageSpline>();
		background.AddComponent<MenuBackgroundCircle>();
		background.AddComponent<MenuBackgroundCircleVertexAdjustment>().hasColoredGraphicsInBackground = true;
	}

	/// <summary>
	/// Sets a private serialized field, as Unity's scene loader does.
	/// </summary>
	private static void SetField(object target, string fieldName, object value)
	{
		// Only non-public instance fields are found. An unknown name makes GetField return null,
		// and the following SetValue call then throws.
		target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
