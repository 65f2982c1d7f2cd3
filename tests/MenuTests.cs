using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	// Button centres on 1024x768.
	static readonly string[] Prev = { "click", "102", "380" }, Next = { "click", "917", "380" },
		Hunt = { "click", "909", "668" }, Day = { "click", "462", "698" }, Night = { "click", "642", "698" },
		Back = { "click", "85", "667" }, Level1 = { "click", "121", "288" }, Level2 = { "click", "176", "503" },
		Level3 = { "click", "361", "633" }, Level8 = { "click", "962", "223" }, Frame = { "frames", "1" };

	static Host Launch(params string[][] steps)
	{
		// Output is discarded; the tests read host.report instead.
		Host host = new Host(TextWriter.Null);
		host.Run(steps.SelectMany(step => step).ToArray());
		return host;
	}

	// From Selection to the level map of the animal that many nexts away.
	static Host Map(int animal, params string[][] before)
	{
		// Map(2) runs Next, Next, Hunt, with the steps in before coming first, such as a pref or
		// Night.
		return Launch(before.Concat(Enumerable.Repeat(Next, animal)).Append(Hunt).ToArray());
	}

	static string[] Active(Host host)
	{
		return host.animals.Where(animal => animal.activeSelf).Select(animal => animal.name).ToArray();
	}

	[Fact]
	public void SelectionWalksTheFiveAnimalsWithTheCameraRoundEach()
	{
		// Prev on the first animal leaves the boar shown.
		Host host = Launch(Prev, Frame);
		Assert.Contains("clicks: -", host.report);
		Assert.Equal(new[] { "boar" }, Active(host));
		string[] names = { "boar", "bear", "pig", "stag", "rabbit" };
		for (int i = 1; i < 5; i++)
		{
			host.Run(Next.Concat(Frame).ToArray());
			Assert.Equal(new[] { names[i] }, Active(host));
			// The camera's target is the anchor with the same index as the animal.
			Assert.Same(host.anchors[i].transform, Cameramove.target);
		}
		host.Run(Next.Concat(Frame).ToArray());
		Assert.Equal(new[] { "rabbit" }, Active(host));
		host.Run(Prev.Concat(Frame).ToArray());
		Assert.Equal(new[] { "stag" }, Active(host));

		// After 30 frames the camera sits 10 units from anchor 3 at (60, 3, 0). It is raised by 10
		// sin 42°, about 6.69, and offset to one side in x.
		host.Run("frames", "30");
		Vector3 camera = host.camera.transform.position, target = host.anchors[3].transform.position;
		float dx = camera.x - target.x, dy = camera.y - target.y, dz = camera.z - target.z;
		Assert.Equal(10, Math.Sqrt(dx * dx + dy * dy + dz * dz), 3);
		Assert.Equal(Math.Sin(42 * Math.PI / 180), dy / 10, 3);
		Assert.NotEqual(0, dx, 1);
	}

	[Fact]
	public void NightThenDaySetTheLighting()
	{
		Host host = Launch(Night, Frame);
		Assert.False(host.moonlight.enabled);
		Assert.Equal(new Color(0.1f, 0.5f, 0.1f, 1), RenderSettings.ambientLight);
		host.Run(Day.Concat(Frame).ToArray());
		Assert.True(host.moonlight.enabled);
		Assert.Equal(Color.grey, RenderSettings.ambientLight);
	}

	[Fact]
	public void NightPressedAgainKeepsNightAndDayGivesDay()
	{
		Host host = Launch(Night, Night, Frame);
		Assert.False(LevelSelection.day);
		// Pressing Night twice keeps it chosen, and the night button is drawn with its active
		// texture.
		Assert.Contains("Button 562,618 160x160 nighttextactv", host.report);
		host.Run(Day);
		Assert.True(LevelSelection.day);
	}

	[Fact]
	public void HuntLoadsTheAnimalsMapAndBackLoadsTheMainMenu()
	{
		Host host = Map(1);
		Assert.Equal("Levels1", host.screen);
		Assert.Equal(2, PlayerPrefs.GetInt("Selection"));
		Assert.Contains("speaker: music playing; clicks: fxsound", host.report);
		Assert.Contains("spinner: Large", host.report);

		host = Map(3);
		Assert.Equal("Levels3", host.screen);
		// Levels3 has no set-up, so the run stops outside.
		Assert.True(host.outside);

		host = Launch(Back);
		// The main menu is outside too; only the name asked for is checked.
		Assert.Equal("mainmenu", host.screen);
	}

	[Fact]
	public void BoarLevelsLoadALevelWithoutTheMusic()
	{
		Host host = Map(0, Night);
		Assert.Equal("Levels", host.screen);
		// The boar map loads the tapped level by name, and the music object goes with it.
		host.Run(Level3);
		Assert.Equal("Level3", host.screen);
		Assert.Contains("music gone; clicks: fxsound", host.report);

		host = Map(0);
		host.Run(Back);
		Assert.Equal("mainmenu", host.screen);
		Assert.Contains("music playing", host.report);
	}

	[Theory]
	[InlineData(1, "LevelB", "Game_part2")]
	[InlineData(2, "LevelP", "Game_part3")]
	[InlineData(4, "LevelR", "Game_part5")]
	public void LevelMapsOpenSavedLevelsByDayOrNight(int animal, string key, string game)
	{
		// Saves level 2 as open for this animal. Its button draws with its skin while level 3
		// stays locked, and tapping the locked one neither clicks nor writes prefs.
		string[] open = { key + "_2=1" };
		Host host = Map(animal, open);
		host.Run(Frame);
		Assert.Contains("Button 295,580 132x107 locked", host.report);
		Assert.Contains("Button 110,450 132x107 skinn2", host.report);
		host.Run(Level3);
		Assert.Contains("clicks: -", host.report);
		Assert.Contains("prefs written: -", host.report);
		host.Run(Level2);
		Assert.Equal(game, host.screen);
		Assert.Equal(2, PlayerPrefs.GetInt("Level_No"));
		Assert.Contains("music gone; clicks: fxsound", host.report);

		// Night chosen before the map picks the night variant of the same game scene.
		host = Map(animal, open, Night);
		host.Run(Level2);
		Assert.Equal(game + "_N", host.screen);

		host = Map(animal);
		host.Run(Back);
		Assert.Equal("Selection", host.screen);
		Assert.Contains("music playing; clicks: fxsound", host.report);
	}

	[Fact]
	public void GameSceneEnablesASpawnPointPerLevelAboveOne()
	{
		// With level 8 open, playing it leaves all seven spawn points active; level 1 leaves none.
		Host host = Map(1, new[] { "LevelB_8=1" });
		host.Run(Level8);
		Assert.Equal(7, host.spawn.Count(point => point.activeSelf));
		Assert.True(Input.multiTouchEnabled);

		host = Map(1);
		host.Run(Level1);
		Assert.Equal("Game_part2", host.screen);
		Assert.Equal(1, PlayerPrefs.GetInt("Level_No"));
		Assert.DoesNotContain(host.spawn, point => point.activeSelf);
	}

	[Fact]
	public void ButtonsScaleWithTheScreen()
	{
		// At 2048x1536 the buttons scale by two. The next button spans 1720 to 1948 by 560 to 960,
		// and its centre 1834,760 is Next's 917,380 doubled.
		Host host = Launch(new[] { "screen", "2048", "1536" }, Next);
		Assert.Contains("Button 1720,560 228x400 slection1", host.report);
		// The click at the old 917,380 misses on the larger screen, so the target stays on anchor
		// 0.
		Assert.Same(host.anchors[0].transform, Cameramove.target);
		host.Run("click", "1834", "760");
		Assert.Same(host.anchors[1].transform, Cameramove.target);
	}

	[Fact]
	public void EveryButtonClicksThroughTheMusicObject()
	{
		// Next, Prev and Back each play the click through the kept music object.
		Host host = Launch(Next);
		Assert.Contains("clicks: fxsound", host.report);
		host.Run(Prev);
		Assert.Contains("clicks: fxsound", host.report);
		host.Run(Back);
		Assert.Contains("clicks: fxsound", host.report);
	}
}
