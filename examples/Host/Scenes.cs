using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a script's scene in code, as the game's scene would hold it: the script on an object of
/// its own, one object per public GameObject field (named after the field) with the components
/// that the script looks up on it, a Material per public Material field, and the few objects that
/// the script finds by name or type or on its own object.
/// </summary>
public static class Scenes
{
	class Setup
	{
		public string Off = "^$";   // fields whose objects start turned off
		public string Empty = "^$"; // fields that the scene leaves empty
		public (string fields, Type[] components)[] Parts = { };
		public Action<MonoBehaviour> Extra = s => { };
	}

	static readonly Type[] TextPart = { typeof(Text) };
	static readonly Type[] CarPart = { typeof(Rigidbody), typeof(RCC_CarControllerV3) };

	static readonly Dictionary<string, Setup> table = new Dictionary<string, Setup>
	{
		["XBuggyMenu"] = new Setup
		{
			Off = "^X(GameModeSelect|GirlSelectPhase|BuggySelectPhase|TrackSelect|ArcadeTrackOptionsPanel|LoadingCam|Girl\\d+|Buggy\\d|Track\\d)$",
			Parts = new[] { ("Text$|Indicator$|^XGameTitle$", TextPart), ("^XPlayerSelectCam$", new[] { typeof(OrbitCamera) }) },
			Extra = s => s.gameObject.AddComponent<admobdemo>(),
		},
		["XRaceControl"] = new Setup
		{
			Off = "^X(BonusPanel|BonusCoinText|BonusNitrousText|RaceResultsPanel|PauseMenu|OptionsPanel|PlayerBuggy\\d|\\w+Lights)$",
			Empty = "^XPlayerBuggy$",
			Parts = new[] { ("Text$", TextPart), ("^XPlayerBuggy\\d$", CarPart), ("^XRCCMainCamera$", new[] { typeof(RCC_Camera) }), ("^XRCCCanvas$", new[] { typeof(RCC_DashboardInputs) }) },
			// The gas button's pressed flag is stuck on, as the throttle bug leaves it.
			Extra = s => new GameObject("XGasButton").AddComponent<RCC_UIController>().pressing = true,
		},
		["XSelectCarControll"] = new Setup { Off = "^X(SelectTrackPanel|Loading)$", Parts = new[] { ("Text$", TextPart) } },
		["XSceneController"] = new Setup
		{
			Off = "^XCar\\d+$",
			Empty = "^XSPawnedPlayerCar$",
			Parts = new[] { ("Text$", TextPart), ("^XRCCCam$", new[] { typeof(RCC_Camera) }), ("^XHUD$", new[] { typeof(RCC_DashboardInputs), typeof(RCC_MobileButtons) }), ("^X(AI)?Car\\d+$", CarPart) },
		},
		["XSinglePlayerControl"] = new Setup
		{
			Empty = "^XSPawnedPlayerCar$",
			Parts = new[] { ("^XRCCCam$", new[] { typeof(RCC_Camera) }), ("^XHUD$", new[] { typeof(RCC_DashboardInputs) }), ("^XPrefab", CarPart) },
			Extra = s =>
			{
				((XSinglePlayerControl)s).XSpawnPoint1Freeride.transform.position = new Vector3(0, 0, 100);
				((XSinglePlayerControl)s).XSpawnPoint1Career.transform.position = new Vector3(0, 0, 200);
			},
		},
		["XCarLotControl"] = new Setup
		{
			Off = "^X(NotEnoughMoneyPanel|FirstCarBoughtPanel|BuyFirstCarPanel)$",
			Parts = new[] { ("Text$", TextPart), ("^XCamera$", new[] { typeof(OrbitCamera) }) },
		},
		["XGarageControl"] = new Setup
		{
			Off = "^X(?!MainPanel).*Panel$|^X(Rims|Brakes|Spoiler)\\d+$",
			Parts = new[] { ("Text$|^XEngineParts", TextPart), ("^XMainCam$", new[] { typeof(OrbitCamera) }), ("^XColorPicker$", new[] { typeof(ColorPicker) }), ("Body$", new[] { typeof(Renderer) }) },
		},
		["XPCApplySettings"] = new Setup { Off = "^XRim" },
		["XGFXOptimizer"] = new Setup
		{
			Off = "^XCalibrationDone$",
			Parts = new[] { ("^XCalibrating(Result|Temp)$", TextPart), ("^XCalibratingBar$", new[] { typeof(UIBarScript) }) },
			Extra = s => new GameObject("RCC_Camera").AddComponent<RCC_Camera>(),
		},
		["XPaintMe"] = new Setup { Parts = new[] { ("^XPartToPaint1$", new[] { typeof(Renderer) }) } },
		["admobdemo"] = new Setup(),
		["RateApp"] = new Setup(),
		["XGameControl"] = new Setup(),
		["XGarageCanvas"] = new Setup(),
		["bl_CreateItemExample"] = new Setup
		{
			Extra = s => s.gameObject.AddComponent<bl_MMExampleManager>().ActiveMiniMap = new GameObject("MiniMap").AddComponent<bl_MiniMap>(),
		},
	};

	public static IEnumerable<string> Names => table.Keys;

	/// <summary>Leaves the scene that was open and builds the script's scene; nothing started yet.</summary>
	public static MonoBehaviour Build(string script)
	{
		var setup = table[script];
		Engine.Unload();
		var main = (MonoBehaviour)Add(new GameObject(script), typeof(XBuggyMenu).Assembly.GetType(script));
		Fill(main, setup);
		setup.Extra(main);
		return main;
	}

	/// <summary>Builds the script's scene and starts it.</summary>
	public static MonoBehaviour Open(string script)
	{
		var main = Build(script);
		Engine.StartScene();
		return main;
	}

	static void Fill(MonoBehaviour script, Setup setup)
	{
		foreach (var field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(Material))
				field.SetValue(script, new Material { name = field.Name });
			if (field.FieldType != typeof(GameObject) || Regex.IsMatch(field.Name, setup.Empty))
				continue;
			var o = new GameObject(field.Name);
			foreach (var part in setup.Parts.Where(p => Regex.IsMatch(field.Name, p.fields)))
				foreach (var type in part.components)
					Add(o, type);
			o.SetActive(!Regex.IsMatch(field.Name, setup.Off));
			field.SetValue(script, o);
			// The project's own script on it gets its fields filled the same way.
			if (o.GetComponent<ColorPicker>() is ColorPicker picker)
				Fill(picker, setup);
		}
	}

	static Component Add(GameObject o, Type type)
	{
		var component = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
		if (component is Renderer renderer)
			renderer.material = new Material { name = o.name };
		return component;
	}
}
