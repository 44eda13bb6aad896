/*
 * Walks through the stage-select screen and stage 17 and prints what each step leaves behind; it
 * asserts nothing. It saves 17 cleared stages, builds the select scene and taps two panels. It
 * then builds stage 17, taps the door, sets the four dials to one combination, gives the fourth
 * dial one more tap and taps the door again. Each scene object is made by hand with the references
 * it needs, and only then is a frame stepped, so Awake and Start find everything wired.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the stage-select scene and stage 17 from the game's scripts, as the
/// scenes hold them, then taps and steps frames through the stand-in engine, printing each step.
/// </summary>
public static class Program
{
	/// <summary>
	/// One frame lasts 0.02 s, so 50 frames make one second: the Step(Frame, 50) after the final
	/// door tap covers exactly the delay of 1 given to nextScene in StageScene.
	/// </summary>
	const float Frame = 1f / 50;

	public static void Main()
	{
		Console.WriteLine("Saved progress from earlier play: stageClear = 17");
		// Saved before any scene object exists, so the first frame of the select screen already
		// reads 17.
		PlayerPrefs.SetInt("stageClear", 17);
		SelectScene();
		// Panels are looked up by their zero-based two-digit object name, while the printed label
		// counts from one, so object "19" is panel 20.
		Console.WriteLine("Tap panel 20: " + Tap(GameObject.Find("19"), "OnClick"));
		Console.WriteLine("Tap panel 18: " + Tap(GameObject.Find("17"), "OnClick"));

		var game = StageScene();
		var door = GameObject.Find("door");
		// The dials are found by the names StageScene gives them ("dial0" to "dial3"), in display
		// order.
		var dials = Enumerable.Range(0, 4).Select(i => GameObject.Find("dial" + i)).ToArray();
		Console.WriteLine("Stage 17: " + Show(game));
		Tap(door, "OnMouseDown");
		Console.WriteLine("Tap the door: door animation played " + door.animation.played.Count + " times");
		// How many taps each dial gets, in order from dial0 to dial3: 3, 6, 5 and 1.
		int[] tries = { 3, 6, 5, 1 };
		for (int i = 0; i < 4; i++)
			for (int n = 0; n < tries[i]; n++) Tap(dials[i], "OnMouseDown");
		Console.WriteLine("Wrong try: " + Show(game));
		// This brings the fourth dial's tap count from 1 to 2.
		Tap(dials[3], "OnMouseDown");
		Console.WriteLine("Fourth dial once more: " + Show(game));
		Tap(door, "OnMouseDown");
		// stageClear is read after the second door tap, so it shows any value that tap saved.
		Console.WriteLine("Tap the door: door animation played " + door.animation.played.Count + " time, stageClear saved as " + PlayerPrefs.GetInt("stageClear"));
		Player.Step(Frame, 50);
		Console.WriteLine("1 s later: scene \"" + Application.loadedLevelName + "\" loads");
		// Prints the select screen once more, now with whatever progress the stage saved.
		SelectScene();
	}

	/// <summary>
	/// SendMessage reaches every component of the object that has the method, and only while the
	/// object is active in the hierarchy. The result reports Application.loadedLevelName as it
	/// stands after the call, so it names the last scene loaded, even if this tap loaded nothing.
	/// </summary>
	static string Tap(GameObject go, string message)
	{
		go.SendMessage(message);
		return Application.loadedLevelName == "" ? "nothing loads" : "scene \"" + Application.loadedLevelName + "\" loads";
	}

	/// <summary>
	/// The panel built here is a template. Its background, number and effect children hang under
	/// it, so cloning the template copies them and points the new panel's fields at the copied
	/// children. SelectManager is given the template and the grid, and one frame lets it lay out
	/// the panels. The print loop then expects 20 panels named "00" to "19".
	/// </summary>
	static void SelectScene()
	{
		var panel = new GameObject("list").AddComponent<SelectPanelControl>();
		panel.panelBg = new GameObject("bg").AddComponent<UISprite>();
		panel.panelNumber = new GameObject("number").AddComponent<UILabel>();
		panel.effObj = new GameObject("eff");
		// The chained assignment parents all three parts under the panel. Prefab and Clone follow
		// the transform tree, so a part left unparented would stay in the scene and be shared by
		// every clone.
		panel.panelBg.transform.parent = panel.panelNumber.transform.parent = panel.effObj.transform.parent = panel.transform;
		var select = new GameObject("SelectManager").AddComponent<SelectManager>();
		// Prefab removes the template and its children from the scene, so Find and the frame loop
		// only ever see the copies.
		select.listObj = Player.Prefab(panel.gameObject);
		select.gridObj = new GameObject("grid").AddComponent<UIGrid>();
		// With the grid disabled, the frame loop calls neither Start nor Update on it.
		select.gridObj.enabled = false;
		select.gridObj.maxPerLine = 5;
		Player.Step(Frame);
		Console.WriteLine("Select screen, " + PlayerPrefs.GetInt("stageClear") + " stages cleared:");
		for (int i = 0; i < 20; i++)
		{
			var p = GameObject.Find(i.ToString("00")).GetComponent<SelectPanelControl>();
			// i % 5 == 4 ends the line after every fifth panel, giving four rows of five.
			Console.Write(" " + p.panelNumber.text + (p.effObj.activeSelf ? " open  " : " locked") + (i % 5 == 4 ? "\n" : ""));
		}
	}

	/// <summary>
	/// Builds the stage scene and runs one frame so that every script has had Awake and Start
	/// before the caller taps anything.
	/// </summary>
	static GameManager StageScene()
	{
		var game = new GameObject("GameManager").AddComponent<GameManager>();
		game.stageNum = 17;
		game.nextScene = game.gameObject.AddComponent<UINextScene>();
		game.nextScene.delayTime = 1;
		game.nextScene.sceneName = "select";
		var door = new GameObject("door");
		door.AddComponent<Animation>();
		game.door = door.AddComponent<EscapeDoorControl>();
		game.door.jewelObj = new GameObject("jewel");
		// The jewel starts hidden, and Show reports whether it has been shown since.
		game.door.jewelObj.SetActive(false);

		var items = new GameObject("ItemManager").AddComponent<ItemManager>();
		items.buttons = new ItemButton[4];
		items.buttonSelectEff = new GameObject[4];
		items.itemInButton = new bool[4];
		for (int i = 0; i < 4; i++)
		{
			items.buttons[i] = new GameObject("itemButton" + i).AddComponent<ItemButton>();
			// Each button holds a reference back to the manager and its own slot index from 0 to
			// 3.
			items.buttons[i].manager = items;
			items.buttons[i].buttonNum = i;
			items.buttons[i].itemSprite = new GameObject("itemSprite" + i);
			items.buttons[i].itemSprite.AddComponent<Animation>();
			items.buttonSelectEff[i] = new GameObject("itemSelect" + i);
			items.buttonSelectEff[i].AddComponent<Animation>();
		}

		var stage = new GameObject("Stage17Manager").AddComponent<Stage17Manager>();
		stage.display = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			stage.display[i] = new GameObject("display" + i);
			// The Renderer is needed because Show reads each display's material texture offset.
			stage.display[i].AddComponent<Renderer>();
			var dial = new GameObject("dial" + i).AddComponent<Stage17Button>();
			dial.panelPos = i;
			// Each dial knows its position from 0 to 3 and the stage manager it reports to.
			dial.stageManager = stage;
		}
		Player.Step(Frame);
		return game;
	}

	/// <summary>The dials as their displays show them (offset in sevenths), and the door's jewel.</summary>
	static string Show(GameManager game)
	{
		var stage = GameObject.Find("Stage17Manager").GetComponent<Stage17Manager>();
		// The horizontal offset is multiplied by 7 and rounded. For example, an offset of 0.4286
		// gives 3.0, which is shown as 3.
		var dials = stage.display.Select(d => Math.Round(d.renderer.material.mainTextureOffset.x * 7));
		return "dials " + string.Join(" ", dials) + ", door jewel " + (game.door.jewelObj.activeSelf ? "shown" : "hidden");
	}
}
