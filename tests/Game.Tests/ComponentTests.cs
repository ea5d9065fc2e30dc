/*
 * Checks two game components through their public members. For WordArt, it checks where the
 * halves, texts and particles land after SetScale and SetupUI, then what SetStrings changes. For
 * StreamingMap, it checks the first engine frame, whose Start sets Snoopy's animation and the
 * phase. Each test calls EngineLoop.Reset first, so it starts from a fresh scene and clock.
 */
using UnityEngine;
using Xunit;

// WordArt's layout and StreamingMap's start, through their public calls and the engine's Start.
public class ComponentTests
{
	/// <summary>
	/// Compares each axis to three decimal places, so float rounding in sums such as 390.4f does
	/// not matter.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	/// <summary>
	/// Each call makes a new GameObject with the given name and returns the component added to it,
	/// so every part sits on its own object and transform.
	/// </summary>
	static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

	[Fact]
	public void WordArtPlacesItsHalvesTextsAndParticlesByScaleAndSetsTheSecondTexts()
	{
		EngineLoop.Reset(); // screen 1024 x 768, UI.uiScale 1
		WordArt art = Add<WordArt>("word art");
		art.left = new GameObject("left").transform;
		art.right = new GameObject("right").transform;
		art.leftText = Add<BitmapText>("leftText");
		art.leftText2 = Add<BitmapText>("leftText2");
		art.rightText = Add<BitmapText>("rightText");
		art.rightText2 = Add<BitmapText>("rightText2");
		art.particles1 = Add<ParticleSystem>("particles1");
		art.particles2 = Add<ParticleSystem>("particles2");
		art.leftText.text = "SWEET";

		art.SetScale(2, 4); // xOffset 1.8, yOffset 1.22, texts at 0.8
		art.SetupUI();
		Near(new Vector3(512 - 360, 390.4f, -2), art.left.localPosition);
		Near(new Vector3(-512 + 360, 390.4f, -2), art.right.localPosition);
		Near(new Vector3(56 - 4, -47.2f, -2), art.leftText.transform.localPosition);
		Near(new Vector3(-55.4f, -47.2f, -2), art.rightText.transform.localPosition);
		Near(new Vector3(152 - 3.8f, 390.2f, -2.6f), art.particles1.transform.localPosition);
		Near(new Vector3(-152 + 4.3f, 390.6f, -1.4f), art.particles2.transform.localPosition);
		Near(Vector3.one * 6.76f, art.particles1.transform.localScale);
		Near(Vector3.one * 6.76f, art.particles2.transform.localScale);

		art.SetStrings("LEVEL", "CLEAR");
		// SetStrings fills only the two second texts. leftText keeps the SWEET set before
		// SetScale.
		Assert.Equal(new[] { "SWEET", "LEVEL", "CLEAR" }, new[] { art.leftText.text, art.leftText2.text, art.rightText2.text });
	}

	[Fact]
	public void StreamingMapStartPlaysSnoopysStartAnimationOfItsGroupingFileAndSetsThePhase()
	{
		EngineLoop.Reset();
		StreamingMap map = Add<StreamingMap>("maps");
		map.snoopy = Add<AnimationManager>("snoopy");
		map.mapGroupingFile = new TextAsset { name = "MapGrouping" };
		map.mapIndex = 2;
		// The fields are set before this first frame because the engine's Start runs within it,
		// and Start is what turns mapIndex and the grouping file into the animation and phase.
		EngineLoop.Frame();
		Assert.Equal("SnoopyStart", map.snoopy.m_animation);
		Assert.True(map.snoopy.m_loop);
		Assert.Equal(2f, map.phase);
	}
}
