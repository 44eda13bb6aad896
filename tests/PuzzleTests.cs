/*
 * Drives each stage puzzle through scripted input and checks the outcome, mostly the shared door
 * flag that opens once the puzzle is solved. Each test wires the stage components by hand, then
 * advances time with Wait and gives input with Tap, Turn or Send. Row builds numbered rows of
 * puzzle pieces, and Turn spaces taps apart in time. Worked numbers in the comments come from the
 * counts tapped and the values the assertions expect.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : SceneTest
{
	/// <summary>
	/// Creates count components named after the type plus their index, such as Stage02Button0, and
	/// lets set fill each one's fields from its index before the array is returned.
	/// </summary>
	static T[] Row<T>(int count, System.Action<T, int> set) where T : Component, new()
	{
		return Enumerable.Range(0, count).Select(i => { var c = Add<T>(typeof(T).Name + i); set(c, i); return c; }).ToArray();
	}

	/// <summary>
	/// Taps the piece times times with 0.3 s of simulated time after each tap, unlike Tap calls
	/// made back to back.
	/// </summary>
	static void Turn(Component pillar, int times)
	{
		for (int i = 0; i < times; i++) { Tap(pillar); Wait(0.3f); }
	}

	[Fact]
	public void Stage02ButtonsPushedOutOfTurnAllSlideBack()
	{
		// The wrong order 0 then 2 must send every button back to z 0 and leave the door shut, and
		// then the order 0, 1, 2 opens it.
		var game = Stage(2);
		var stage = Add<Stage02Manager>("stage");
		stage.buttons = Row<Stage02Button>(3, (b, i) => { b.flagNum = i; b.manager = stage; b.transform.position = new Vector3(i, 0, 0); b.pushPosition = new Vector3(i, 0, 1); });
		Wait(0.02f);
		Tap(stage.buttons[0]);
		Tap(stage.buttons[2]);
		Wait(0.5f);
		Assert.All(stage.buttons, b => Assert.Equal(0, b.transform.position.z));
		Assert.False(game.doorOpenOk);
		Tap(stage.buttons[0]); Tap(stage.buttons[1]); Tap(stage.buttons[2]);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage04PanelsGoBackToTheirSlotsAndOpenAt123()
	{
		// The panels start with flags 3, 1 and 2, and each one gets its own three hidden faces.
		var game = Stage(4);
		var items = Items(4);
		var stage = Add<Stage04Manager>("stage");
		int[] start = { 3, 1, 2 };
		var panels = Row<Stage04Panel>(3, (p, i) => { p.panelPos = i; p.panelFlag = start[i]; p.stageManager = stage; p.panels = new[] { Hidden("one"), Hidden("two"), Hidden("three") }; });
		Wait(0.02f);
		// Two taps on panel 0 are expected to put the number 3 into item slot 3 and play its
		// sprite animation once.
		Tap(panels[0]);
		Tap(panels[0]);
		Assert.True(items.itemInButton[3]);
		Assert.Single(items.buttons[3].itemSprite.animation.played);
		Tap(panels[1]); Tap(panels[2]);
		// Each Send selects an item-bar button and the Tap after it places that number on a panel.
		// The door must stay shut until the final layout is reached.
		Send(items.buttons[3], "OnClick"); Tap(panels[0]);
		Send(items.buttons[2], "OnClick"); Tap(panels[1]);
		Assert.False(game.doorOpenOk);
		Tap(panels[0]);
		Send(items.buttons[1], "OnClick"); Tap(panels[0]);
		// Placing item 1 on panel 0 must show that panel's first face and empty slot 1.
		Assert.True(panels[0].panels[0].activeSelf);
		Assert.False(items.itemInButton[1]);
		Assert.Equal(99, items.GetButtonNow());
		Tap(panels[0]);
		Send(items.buttons[3], "OnClick"); Tap(panels[2]);
		Assert.False(game.doorOpenOk);
		Send(items.buttons[1], "OnClick"); Tap(panels[0]);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage06PillarsOpenAt2020()
	{
		var game = Stage(6);
		var stage = Add<Stage06Manager>("stage");
		// Each pillar gets its own bare pillar object, which is rotated about y.
		var pillars = Row<Stage06Pillar>(4, (p, i) => { p.panelPos = i; p.stageManager = stage; p.pillar = new GameObject("pillar"); });
		Wait(0.02f);
		// The Tap followed by one Turn is expected to leave only 90 degrees.
		Tap(pillars[0]);
		Turn(pillars[0], 1);
		Assert.Equal(90, pillars[0].pillar.transform.eulerAngles.y);
		// Counting quarter turns: pillar 0 reaches 2 (180), pillar 1 reaches 4 and wraps to 0,
		// pillar 2 reaches 2, and pillar 3 reaches 3. One more turn on pillar 3 wraps it to 0,
		// which gives the 2-0-2-0 that opens the door.
		Turn(pillars[0], 1); Turn(pillars[1], 4); Turn(pillars[2], 2); Turn(pillars[3], 3);
		Assert.False(game.doorOpenOk);
		Turn(pillars[3], 1);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage07OpensWhenAllSixArePressedEachOnce()
	{
		var game = Stage(7);
		var stage = Add<Stage07Manager>("stage");
		var buttons = Row<Stage07Button>(6, (b, i) => { b.panelPos = i; b.stageManager = stage; b.pillar = new GameObject("p"); b.mouseEff = Hidden("eff"); b.movePos = Vector3.one; });
		Wait(0.02f);
		// Pressing a button a second time does not undo it. Five buttons pressed twice each plus
		// the sixth pressed once are enough to open the door.
		for (int i = 0; i < 5; i++) Turn(buttons[i], 2);
		Assert.False(game.doorOpenOk);
		Assert.True(buttons[0].mouseEff.activeSelf);
		Turn(buttons[5], 1);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage08ButtonsAndSwordsResetWhenTimeRunsOut()
	{
		var game = Stage(8);
		var stage = Add<Stage08Manager>("stage");
		// A two-second limit, so the Wait(3) below lets it run out.
		stage.time = 2;
		stage.swords = new[] { Add<Stage08Sword>("sword") };
		stage.swords[0].rot = new Vector3(0, 90, 0);
		stage.buttons = Row<Stage08Button>(3, (b, i) => { b.panelPos = i; b.stageManager = stage; b.pillar = new GameObject("p"); b.movePos = Vector3.one; });
		Wait(0.02f);
		Turn(stage.buttons[0], 1); Turn(stage.buttons[1], 1);
		// After two buttons, the sword's y angle must lie between 70 and 80 degrees.
		Assert.InRange(stage.swords[0].transform.eulerAngles.y, 70, 80);
		Wait(3);
		Assert.Equal(Vector3.zero, stage.buttons[0].pillar.transform.localPosition);
		Assert.Equal(Vector3.zero, stage.swords[0].transform.eulerAngles);
		// After the reset, pressing all three buttons inside one time window opens the door, here
		// in the order 2, 0, 1.
		Turn(stage.buttons[2], 1);
		Assert.False(game.doorOpenOk);
		Turn(stage.buttons[0], 1); Turn(stage.buttons[1], 1);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage09StopCatchesTheJewelOnlyInsideItsWindowAndResetRestoresIt()
	{
		// The jewel needs an animated object, because the test counts its played clips.
		var jewel = Animated("jewel").AddComponent<Stage09jewel>();
		jewel.startPos = new Vector3(1, 2, 3);
		jewel.startRot = new Vector3(0, 45, 0);
		jewel.getJewel = Hidden("got");
		var start = jewel.startButton = Add<Stage09ButtonStart>("start");
		var stop = Add<Stage09ButtonStop>("stop");
		start.jewel = stop.jewel = jewel;
		start.pillar = new GameObject("p1");
		stop.pillar = new GameObject("p2");
		start.movePos = stop.movePos = Vector3.one;
		Wait(0.02f);
		Tap(start, 2);
		Assert.Single(jewel.animation.played);
		// Moves the jewel away from its start pose so Reset has something to restore.
		jewel.transform.localPosition = new Vector3(5, 5, 5);
		jewel.transform.localEulerAngles = new Vector3(0, 200, 10);
		Send(jewel, "SetOK");
		Send(jewel, "Reset");
		Assert.Equal(jewel.startPos, jewel.transform.localPosition);
		Assert.Equal(jewel.startRot, jewel.transform.localEulerAngles);
		Assert.False(jewel.animation.isPlaying);
		// A stop after the reset must not catch the jewel.
		Tap(stop);
		Assert.False(jewel.getJewel.activeSelf);
		Wait(0.3f);
		Tap(start);
		// The second start plays the jewel animation again.
		Assert.Equal(2, jewel.animation.played.Count);
		Wait(0.5f);
		Assert.Equal(Vector3.one, start.pillar.transform.localPosition);
		// After SetOK, stop catches the jewel. It shows getJewel and leaves no object named jewel
		// in the scene.
		Send(jewel, "SetOK");
		Tap(stop);
		Assert.True(jewel.getJewel.activeSelf);
		Assert.Null(GameObject.Find("jewel"));
	}

	[Fact]
	public void Stage09FlagsCountOnlyWithinTheTime()
	{
		var game = Stage(9);
		var stage = Add<Stage09Manager>("stage");
		// With a one-second window, panels 0 and 1 expire during the 1.1 s wait. Panel 2 alone
		// then fails, and the door opens once 0 and 1 are set again.
		stage.time = 1;
		Wait(0.02f);
		stage.SetPanel(0, 1); stage.SetPanel(1, 1);
		Wait(1.1f);
		stage.SetPanel(2, 1);
		Assert.False(game.doorOpenOk);
		stage.SetPanel(0, 1); stage.SetPanel(1, 1);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage10DialsShowTheirNumberAndOpenAt35()
	{
		var game = Stage(10);
		var stage = Add<Stage10Manager>("stage");
		stage.displays = new[] { Display("d0"), Display("d1") };
		var dials = Row<Stage10Button>(2, (b, i) => { b.panelPos = i; b.stageManager = stage; });
		Wait(0.02f);
		// The offset 0.42857 is 3/7: ten taps on dial 0 show 3, so that dial counts in sevens.
		// Dial 1 sits at 4, and one more tap makes 3-5.
		Tap(dials[0], 10); Tap(dials[1], 4);
		Assert.Equal(0.42857f, Offset(stage.displays[0]));
		Assert.False(game.doorOpenOk);
		Tap(dials[1]);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage11CountsPressesThatKeepTheRuleAndStartsOverOnAWrongOne()
	{
		var game = Stage(11);
		var stage = Add<Stage11Manager>("stage");
		stage.display = Display("display");
		var screen = Add<Stage11display>("screen");
		screen.display = Hidden("scroll");
		screen.display.AddComponent<Renderer>();
		var buttons = Row<Stage11Button>(3, (b, i) => { b.panelPos = i; b.stageManager = stage; });
		Wait(0.02f);
		// Presses 1, 2, 1, 0 are expected to move the display to offset 0.42857. Pressing 0 again
		// sets it back to 0, so the count starts over.
		foreach (int i in new[] { 1, 2, 1, 0 }) Tap(buttons[i]);
		Assert.Equal(0.42857f, Offset(stage.display));
		Tap(buttons[0]);
		Assert.Equal(0, Offset(stage.display));
		foreach (int i in new[] { 1, 2, 1, 0, 1, 2 }) Tap(buttons[i]);
		Assert.False(game.doorOpenOk);
		Tap(buttons[1]);
		Assert.True(game.doorOpenOk);

		// Two screen taps 0.6 s apart must leave the scroll visible with its offset at 0.4, within
		// four decimal places.
		Tap(screen);
		Wait(0.6f);
		Tap(screen);
		Assert.True(screen.display.activeSelf);
		Assert.Equal(0.4f, Offset(screen.display), 4);
	}

	[Fact]
	public void Stage13DolphinJumpsAndItsTailGivesTheItemAtTheFinish()
	{
		var items = Items(1);
		var dolphin = Animated("dolphin").AddComponent<Stage13dolphin>();
		dolphin.splashEff = Hidden("splash");
		dolphin.transform.position = new Vector3(0, 2, 0);
		var tail = Add<Stage13tail>("tail");
		tail.item = Add<EscapeGetItem>("pearl");
		Wait(0.02f);
		Tap(dolphin);
		// A tap 3.9 s after the first jump is ignored. One made 0.2 s later, at 4.1 s, starts a
		// second jump.
		Wait(3.9f);
		Tap(dolphin);
		Assert.Single(dolphin.animation.played);
		Wait(0.2f);
		Tap(dolphin);
		Assert.Equal(2, dolphin.animation.played.Count);
		Send(dolphin, "EffectOn");
		Assert.True(dolphin.splashEff.activeSelf);
		// The splash sound instance must be placed at the dolphin's position.
		Assert.Equal(dolphin.transform.position, GameObject.Find("se_Splash(Clone)").transform.position);

		var rock = Add<BoxCollider>("rock");
		// A trigger from an untagged collider gives nothing. Only a collider tagged Finish puts
		// the item in slot 0.
		tail.gameObject.SendMessage("OnTriggerEnter", rock);
		Assert.False(items.itemInButton[0]);
		rock.gameObject.tag = "Finish";
		tail.gameObject.SendMessage("OnTriggerEnter", rock);
		Assert.True(items.itemInButton[0]);
	}

	[Fact]
	public void Stage14BoxOpensOnlyAt032()
	{
		Stage(14);
		var stage = Add<Stage14Manager>("stage");
		stage.boxObj = Add<Stage14Box>("box");
		stage.boxObj.openObj = Hidden("open");
		stage.boxObj.closeObj = new GameObject("closed");
		var pillars = Row<Stage14Pillar>(3, (p, i) => { p.panelPos = i; p.stageManager = stage; p.pillar = new GameObject("pillar"); });
		Wait(0.02f);
		// Three turns on pillar 1 and two on pillar 2 leave the box shut. Four on pillar 0 wrap it
		// back to 0 and open it, with 0-3-2.
		Turn(pillars[1], 3); Turn(pillars[2], 2);
		Assert.False(stage.boxObj.openObj.activeSelf);
		Turn(pillars[0], 4);
		Assert.True(stage.boxObj.openObj.activeSelf);
		Assert.False(stage.boxObj.closeObj.activeSelf);
	}

	[Fact]
	public void Stage16OpensWhenThreeFallAndTheFourthRises()
	{
		var game = Stage(16);
		var stage = Add<Stage16Manager>("stage");
		stage.display = new[] { Display("d0"), Display("d1"), Display("d2"), Display("d3") };
		var dials = Row<Stage16Button>(4, (b, i) => { b.panelPos = i; b.stageManager = stage; });
		Wait(0.02f);
		// The dials show 3, 2, 1 and 1, and one more tap on the fourth makes 3, 2, 1, 2.
		Tap(dials[0], 3); Tap(dials[1], 2); Tap(dials[2], 1); Tap(dials[3], 1);
		Assert.False(game.doorOpenOk);
		Tap(dials[3]);
		Assert.True(game.doorOpenOk);
	}

	[Fact]
	public void Stage19WallBlownThenTappedPlaysTheEndingAndSavesTheLastClear()
	{
		var stage = Add<Stage19Manager>("wall");
		stage.bonbe = Hidden("bomb");
		stage.wallNormal = new GameObject("wallNormal");
		stage.wallDestroy = Hidden("wallDestroy");
		stage.effect = Hidden("effect");
		stage.camera = Animated("camera");
		stage.ui = new GameObject("ui");
		stage.wipe = Animated("wipe").animation;
		Wait(0.02f);
		Tap(stage);
		Assert.True(stage.ui.activeSelf);
		// BonbeOn and WallDestroy are animation-event handlers, sent here directly.
		Send(stage, "BonbeOn");
		Assert.True(stage.bonbe.activeSelf);
		Send(stage, "WallDestroy");
		Assert.False(stage.bonbe.activeSelf || stage.wallNormal.activeSelf);
		Assert.True(stage.wallDestroy.activeSelf && stage.effect.activeSelf);
		// The two taps after the blast hide the UI, play the camera animation once and save 20 as
		// the clear.
		Tap(stage, 2);
		Assert.False(stage.ui.activeSelf);
		Assert.Single(stage.camera.animation.played);
		Assert.Equal(20, PlayerPrefs.GetInt("stageClear"));
		// The wipe must start by 5.5 s, but the ending scene loads only between 5.5 and 6 s.
		Wait(5.5f);
		Assert.Equal(new[] { "wipe_in" }, stage.wipe.played);
		Assert.Equal("", Application.loadedLevelName);
		Wait(0.5f);
		Assert.Equal("ending", Application.loadedLevelName);
	}
}
