using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts clean: no scene, preferences, time scale, input, requests or ads, and an
/// English machine.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Clear();
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
	}

	protected static T Open<T>() where T : MonoBehaviour => (T)Scenes.Open(typeof(T).Name);

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static string TextOf(GameObject o) => o.GetComponent<UnityEngine.UI.Text>().text;

	protected static object LastLevel => Engine.LevelsAsked.LastOrDefault();
}
