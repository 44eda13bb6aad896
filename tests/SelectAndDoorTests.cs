/*
 * Covers the stage select screen, the door that ends a stage, and the saved stageClear value that
 * links them. SelectScreen builds a select screen from a hand-made panel template, with the grid
 * disabled and four panels per row. The tests check how the saved progress colors and locks the
 * twenty panels, and how clearing a stage raises that progress but never lowers it.
 */
using UnityEngine;
using Xunit;

public class SelectAndDoorTests : SceneTest
{
	static SelectManager SelectScreen()
	{
		var panel = Add<SelectPanelControl>("list");
		panel.panelBg = Add<UISprite>("bg");
		// The template starts blue, so the colors asserted later must come from the select screen
		// itself.
		panel.panelBg.spriteName = "stageSelect_btn_B";
		panel.panelNumber = Add<UILabel>("number");
		panel.effObj = new GameObject("eff");
		panel.panelBg.transform.parent = panel.panelNumber.transform.parent = panel.effObj.transform.parent = panel.transform;
		var select = Add<SelectManager>("select");
		select.listObj = Player.Prefab(panel.gameObject);
		select.gridObj = Add<UIGrid>("grid");
		select.gridObj.enabled = false;
		select.gridObj.maxPerLine = 4;
		Wait(0.02f);
		return select;
	}

	[Fact]
	public void SelectScreenBuildsTwentyPanelsAndOpensOnlyReachedStages()
	{
		// With stageClear set to 9, panel 00 is red, 08 is green, 09 carries the effect, and 10
		// onward are dimmed to half grey and locked.
		PlayerPrefs.SetInt("stageClear", 9);
		var grid = SelectScreen().gridObj;
		var first = GameObject.Find("00").GetComponent<SelectPanelControl>();
		var green = GameObject.Find("08").GetComponent<SelectPanelControl>();
		var locked = GameObject.Find("10").GetComponent<SelectPanelControl>();
		Assert.Equal("01", first.panelNumber.text);
		Assert.Equal("stageSelect_btn_R", first.panelBg.spriteName);
		Assert.Equal("stageSelect_btn_G", green.panelBg.spriteName);
		Assert.Equal("stageSelect_btn_B", GameObject.Find("15").GetComponent<SelectPanelControl>().panelBg.spriteName);
		Assert.Equal("20", GameObject.Find("19").GetComponent<SelectPanelControl>().panelNumber.text);
		Assert.Equal(grid.transform, GameObject.Find("05").transform.parent);
		// Panel 5 in a four-wide grid is column 1 and row 1 (5 % 4 and 5 / 4), so the expected
		// cell size is 200 units.
		Assert.Equal(new Vector3(200, -200, 0), GameObject.Find("05").transform.localPosition);
		Assert.True(GameObject.Find("09").GetComponent<SelectPanelControl>().effObj.activeSelf);
		Assert.False(locked.effObj.activeSelf);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), locked.panelBg.color);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), locked.panelNumber.color);

		// A locked panel loads nothing, while panel 09 loads stage09.
		Send(locked, "OnClick");
		Assert.Equal("", Application.loadedLevelName);
		Send(GameObject.Find("09").transform, "OnClick");
		Assert.Equal("stage09", Application.loadedLevelName);
	}

	[Fact]
	public void Stage17SolutionOpensDoorAndItsClearOpensTheNextStage()
	{
		var game = Stage(17);
		var stage = Add<Stage17Manager>("stage");
		stage.display = new[] { Display("d0"), Display("d1"), Display("d2"), Display("d3") };
		var dials = new Stage17Button[4];
		for (int i = 0; i < 4; i++)
		{
			dials[i] = Add<Stage17Button>("dial" + i);
			dials[i].panelPos = i;
			dials[i].stageManager = stage;
		}
		Wait(0.02f);
		Tap(game.door);
		// The dials stand at 3, 6, 5 and 1, so the door is tapped before the solution and does
		// nothing.
		Tap(dials[0], 3); Tap(dials[1], 6); Tap(dials[2], 5); Tap(dials[3], 1);
		Tap(game.door);
		Assert.Empty(game.door.animation.played);
		Assert.False(game.door.jewelObj.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("stageClear"));

		Tap(dials[3]);
		// The 0.28571 is 2/7, so the solved fourth dial shows 2 and the solution is 3-6-5-2.
		Assert.Equal(0.28571f, Offset(stage.display[3]));
		Assert.True(game.door.jewelObj.activeSelf);
		Tap(game.door, 2);
		Assert.Single(game.door.animation.played);
		// Clearing stage 17 saves 18, and the select scene loads between 0.9 and 1 s later.
		Assert.Equal(18, PlayerPrefs.GetInt("stageClear"));
		Wait(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Wait(0.1f);
		Assert.Equal("select", Application.loadedLevelName);

		SelectScreen();
		// Only panel 18, the next stage, gets the effect.
		Assert.True(GameObject.Find("18").GetComponent<SelectPanelControl>().effObj.activeSelf);
		Assert.False(GameObject.Find("19").GetComponent<SelectPanelControl>().effObj.activeSelf);
	}

	[Fact]
	public void ClearingAnEarlierStageKeepsTheHigherProgress()
	{
		// Progress 12 must survive clearing stage 3, so a lower clear never overwrites the saved
		// value.
		PlayerPrefs.SetInt("stageClear", 12);
		var game = Stage(3);
		Wait(0.02f);
		Send(game, "SetDoorOpen");
		Tap(game.door);
		Assert.Equal(12, PlayerPrefs.GetInt("stageClear"));
	}
}
