/*
 * Checks the mini-map example's input: Fire1 adds an item at the example's position and H plays
 * one hit effect, while with no active mini-map both inputs do nothing.
 */
using UnityEngine;
using Xunit;

public class MiniMapTests : Scene
{
	[Fact]
	public void Fire1CreatesItemsAndHPlaysTheHitEffect()
	{
		var example = Open<bl_CreateItemExample>();
		var map = Object.FindObjectOfType<bl_MiniMap>();
		example.transform.position = new Vector3(3, 0, 4);
		Engine.HoldButton("Fire1");
		Engine.Frame();
		// Two frames with Fire1 held and one frame without it must give exactly two items at the
		// example's position.
		Engine.HoldButton("Fire1");
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(new[] { new Vector3(3, 0, 4), new Vector3(3, 0, 4) }, map.Items);
		Engine.HoldKey(KeyCode.H);
		Engine.Frame();
		Assert.Equal(1, map.HitEffects);
	}

	[Fact]
	public void WithNoActiveMiniMapInputIsIgnored()
	{
		// The scene is built and started in separate steps so the manager's mini-map can be
		// removed before it starts; the old reference is kept to confirm nothing reached it.
		var example = (bl_CreateItemExample)Scenes.Build("bl_CreateItemExample");
		var map = example.GetComponent<bl_MMExampleManager>().ActiveMiniMap;
		example.GetComponent<bl_MMExampleManager>().ActiveMiniMap = null;
		Engine.StartScene();
		Engine.HoldButton("Fire1");
		Engine.HoldKey(KeyCode.H);
		Engine.Frame();
		Assert.Empty(map.Items);
		Assert.Equal(0, map.HitEffects);
	}
}
