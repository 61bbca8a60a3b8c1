/*
 * xUnit tests that play the mouse over a freshly built scene and check the outfit shown on the
 * doll, the sound button, tab and list scrolling, press feedback and glide timing. Game's fields
 * and the engine's object list are static and shared, so Start puts Game's statics back before
 * building a new scene. Most clicks go through Scene.Click, which holds the button for ten frames
 * and keeps running frames until both glides stop, so each assertion sees the state after the
 * motion ends.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs
{
	/// <summary>
	/// The order follows Scene.Build's order of categories, because Worn keeps the doll's list
	/// order and Assert.Equal compares the sequences element by element.
	/// </summary>
	static readonly string[] DefaultOutfit = { "eyes_1", "hair_1", "lips_1", "shoes_3", "skin_2", "b2_top", "b2_bottom" };

	Scene scene;

	public Jobs()
	{
		// xUnit builds a new instance for each test, so every test starts from its own freshly
		// built scene.
		scene = Start();
	}

	// A fresh start of the player: the statics that Game.Start leaves alone get their first values again.
	static Scene Start()
	{
		Game.category = "select_accessories";
		Game.button = null;
		Game.pressed = 0;
		Game.clicked = 0;
		// Releases the mouse, so a press left by an earlier test is not read as held in the first
		// frame.
		Input.mouseButtons[0] = false;
		Scene started = Scene.Build();
		// This frame runs each behaviour's Start before any test clicks.
		Engine.Frame(Scene.FrameTime);
		return started;
	}

	float X { get { return scene.game.selectObj.transform.position.x; } }
	float Y { get { return scene.game.acesObj.transform.position.y; } }

	static T Find<T>(string name) where T : Component
	{
		return UnityEngine.Object.FindObjectsOfType<T>().First(c => c.name == name);
	}

	static Vector3 ScreenPoint(Component c)
	{
		return Camera.main.WorldToScreenPoint(c.transform.position);
	}

	// Scrolls the strip until the tab can be clicked, and clicks it.
	void Choose(string tab)
	{
		// From X = 1 the strip stops at -21.1 after 13 steps of 1.7, so 14 tries reach its end
		// with one to spare. The loop stops as soon as the tab can be clicked.
		for (int i = 0; i < 14 && Scene.Clickable(tab) == null; i++) scene.Click("arrow_btnC_R");
		Assert.True(scene.Click(tab));
	}

	[Fact]
	public void PressNamesTheColliderUnderTheMouseAndReleaseCompletesTheClick()
	{
		Input.mousePosition = ScreenPoint(Find<Button>("restart_btn"));
		Input.mouseButtons[0] = true;
		Game.ButtonPick(0);
		Assert.Equal("restart_btn", Game.button);
		Input.mouseButtons[0] = false;
		Game.ButtonPick(0);
		Assert.Equal(1, Game.clicked);
		Game.ButtonPick(0);
		Assert.Null(Game.button);

		// Pixel (10,10) maps to world (-6.5, -4.83), which lies outside every box the scene
		// builds, so the press names no button.
		Input.mousePosition = new Vector3(10, 10, 0);
		Input.mouseButtons[0] = true;
		Game.ButtonPick(0);
		Assert.Null(Game.button);
	}

	[Fact]
	public void AnIconPutsItsItemOnInPlaceOfTheWornOneAndASecondClickTakesItOff()
	{
		string[] clothes = { "select_accessories acs_", "select_bag bag_", "select_jacket jacket_", "select_costume costume_", "select_dress dress_",
			"select_leggings leggings_", "select_pants pants_", "select_stockings stockings_", "select_top top_", "select_tshirt tshirt_" };
		foreach (string[] c in clothes.Select(c => c.Split(' ')))
		{
			Choose(c[0]);
			// The prefix and the number join into an item name, such as "acs_1".
			scene.Click(c[1] + 1);
			Assert.Contains(c[1] + 1, scene.Worn());
			scene.Click(c[1] + 2);
			Assert.Contains(c[1] + 2, scene.Worn());
			Assert.DoesNotContain(c[1] + 1, scene.Worn());
			scene.Click(c[1] + 2);
			Assert.DoesNotContain(c[1] + 2, scene.Worn());
		}
	}

	[Fact]
	public void AFeatureChangesAndASecondClickBringsBackItsDefault()
	{
		// Each entry holds a tab, an item that differs from the default, and that default.
		string[] features = { "select_eyes eyes_2 eyes_1", "select_hair hair_2 hair_1", "select_lips lips_2 lips_1", "select_shoes shoes_2 shoes_3", "select_skin skin_1 skin_2" };
		foreach (string[] f in features.Select(f => f.Split(' ')))
		{
			Choose(f[0]);
			scene.Click(f[1]);
			Assert.Contains(f[1], scene.Worn());
			Assert.DoesNotContain(f[2], scene.Worn());
			scene.Click(f[1]);
			Assert.Contains(f[2], scene.Worn());
			Assert.DoesNotContain(f[1], scene.Worn());
		}
		Choose("select_bikini");
		scene.Click("b1");
		Assert.Equal(new[] { "b1_top", "b1_bottom" }, scene.Worn().Where(n => n.StartsWith("b")));
		scene.Click("b1");
		Assert.Equal(new[] { "b2_top", "b2_bottom" }, scene.Worn().Where(n => n.StartsWith("b")));
	}

	[Fact]
	public void ANewGameAndARestartWearTheDefaultOutfit()
	{
		// Stale values from an earlier run that a new game must drop.
		Game.Accessories = "acs_1";
		Game.Eyes = "eyes_2";
		scene = Start();
		Assert.Equal(DefaultOutfit, scene.Worn());
		scene.Click("acs_1");
		Choose("select_eyes");
		scene.Click("eyes_2");
		// Accessories and eyes come before all other doll items in list order, and no bag is worn,
		// so these two are the first shown.
		Assert.Equal(new[] { "acs_1", "eyes_2" }, scene.Worn().Take(2));
		scene.Click("restart_btn");
		Assert.Equal(DefaultOutfit, scene.Worn());
	}

	[Fact]
	public void TheSoundButtonTurnsTheVolumeOffAndOn()
	{
		scene.Click("sound_btn");
		Assert.Equal(0, scene.game.audio.volume);
		scene.Click("sound_btn");
		Assert.Equal(1, scene.game.audio.volume);
	}

	[Fact]
	public void ATabShowsItsPanelAtTheTopAndGivesGameItsStepAndLimit()
	{
		scene.Click("arrow_btnA_B");
		// The accessories panel's step is its row distance of 1.7.
		Assert.Equal(1.7, Y, 3);
		Choose("select_jacket");
		Assert.Equal("select_jacket", Game.category);
		Assert.Equal(0, Y, 3);
		foreach (HS_Select panel in UnityEngine.Object.FindObjectsOfType<HS_Select>())
		{
			bool chosen = panel.name == "select_jacket";
			Assert.Equal(chosen ? 0 : -10, panel.transform.localPosition.x);
			Assert.Equal(chosen ? 0 : 90, panel.transform.rotation.eulerAngles.y);
		}
		Assert.Equal(2.5f, Game.stepY);
		Assert.Equal(3.5f, Game.limitY);
		scene.Click("arrow_btnA_B");
		scene.Click("arrow_btnA_B");
		// Only one step of 2.5 is taken, because a second step to 5 would pass limitY 3.5.
		Assert.Equal(2.5, Y, 3);
	}

	[Fact]
	public void TheStripGlidesATabAtATimeWithinItsEndsAndHidesTabsOutsideItsWindow()
	{
		scene.Click("arrow_btnC_L");
		Assert.Equal(1, X, 3);
		scene.Click("arrow_btnC_R");
		Assert.Equal(-0.7, X, 3);
		Assert.False(Find<Hide_Show_S>("select_accessories").renderer.enabled);
		Assert.Null(Scene.Clickable("select_accessories"));
		Assert.NotNull(Scene.Clickable("select_jacket"));
		for (int i = 0; i < 13; i++) scene.Click("arrow_btnC_R");
		// -0.7 - 12 × 1.7 = -21.1, so the last of the 13 clicks does not move the strip.
		Assert.Equal(-21.1, X, 3);
		Assert.NotNull(Scene.Clickable("select_bikini"));
	}

	[Fact]
	public void TheListGlidesAStepAtATimeWithinItsEndsAndHidesIconsOutsideTheirWindow()
	{
		scene.Click("arrow_btnA_B");
		Assert.Equal(1.7, Y, 3);
		Hide_Show_D acs = Find<Hide_Show_D>("acs_1");
		Hide_Show_D1 jacket = Find<Hide_Show_D1>("jacket_1");
		Hide_Show_D2 bikini = Find<Hide_Show_D2>("b1");
		Hide_Show_D_Skin skin = Find<Hide_Show_D_Skin>("skin_1");
		// One step down takes the first row of every panel out of its window.
		Assert.All(new Component[] { acs, jacket, bikini, skin }, icon => Assert.False(icon.collider.enabled));
		Assert.All(new[] { acs.gameObject, jacket.gameObject, bikini.bikini1, bikini.bikini2, skin.gameObject, skin.hair, skin.eyes, skin.lips, skin.bikini1, skin.bikini2 },
			part => Assert.False(part.renderer.enabled));
		Assert.True(Find<Hide_Show_D>("acs_3").collider.enabled);
		scene.Click(ScreenPoint(acs));
		Assert.DoesNotContain("acs_1", scene.Worn());

		scene.Click("arrow_btnA_T");
		scene.Click("arrow_btnA_T");
		Assert.Equal(0, Y, 3);
		for (int i = 0; i < 6; i++) scene.Click("arrow_btnA_B");
		// Accessories have 6 rows, so six clicks move Y only five steps: 5 × 1.7 = 8.5.
		Assert.Equal(8.5, Y, 3);
	}

	[Fact]
	public void APressedButtonOrTabShrinksAndSpringsBack()
	{
		scene.Click("sound_btn");
		// A button shrinks to 0.85 while a tab shrinks to its sizeMin of 0.8, and both return to
		// 1.
		Assert.Equal(0.85, scene.smallest, 3);
		Assert.Equal(1, Find<Button>("sound_btn").transform.localScale.x);
		scene.Click("select_bag");
		Assert.Equal(0.8, scene.smallest, 3);
		Assert.Equal(1, Find<Max_Min>("select_bag").transform.localScale.x);
	}

	[Fact]
	public void GlidesAdvanceATenthEachLogicTickAt120TicksASecondWhateverTheFrameLength()
	{
		foreach (float frame in new[] { 1f / 30, 1f / 240, 1f / 300 })
		{
			scene = Start();
			Input.mousePosition = ScreenPoint(Find<Button>("arrow_btnC_R"));
			Input.mouseButtons[0] = true;
			Engine.Frame(frame);
			Input.mouseButtons[0] = false;
			// Runs 0.1 s of frames after the press. At 120 ticks a second that is 12 ticks of 0.1,
			// so X = 1 - 1.2. The tolerance covers the press frame and the rounding; for example,
			// 1/30 s gives 3 frames.
			for (int i = 0; i < Math.Round(0.1 / frame); i++) Engine.Frame(frame);
			Assert.Equal(1 - 12 * 0.1, X, 0.11);
		}
	}
}
