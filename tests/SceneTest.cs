using System;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene on an empty stand-in engine, as a Unity scene holds it.</summary>
public abstract class SceneTest
{
	protected SceneTest() { Player.Reset(); }

	protected static T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }
	protected static GameObject Hidden(string name) { var go = new GameObject(name); go.SetActive(false); return go; }
	protected static GameObject Animated(string name) { var go = new GameObject(name); go.AddComponent<Animation>(); return go; }
	protected static GameObject Display(string name) { var go = new GameObject(name); go.AddComponent<Renderer>(); return go; }
	protected static void Tap(Component c, int times = 1) { for (int i = 0; i < times; i++) c.gameObject.SendMessage("OnMouseDown"); }
	protected static void Send(Component c, string message) { c.gameObject.SendMessage(message); }
	protected static void Wait(float seconds) { Player.Step(0.02f, (int)Math.Round(seconds / 0.02f)); }
	protected static float Offset(GameObject display) { return display.renderer.material.mainTextureOffset.x; }

	/// <summary>A stage: the GameManager, which goes on to "select" 1 s after the clear, and its door.</summary>
	protected static GameManager Stage(int stageNum)
	{
		var manager = Add<GameManager>("GameManager");
		manager.stageNum = stageNum;
		manager.nextScene = manager.gameObject.AddComponent<UINextScene>();
		manager.nextScene.delayTime = 1;
		manager.nextScene.sceneName = "select";
		manager.door = Animated("door").AddComponent<EscapeDoorControl>();
		manager.door.jewelObj = Hidden("jewel");
		return manager;
	}

	/// <summary>The item bar: ItemManager with its slots, their icons and highlights.</summary>
	protected static ItemManager Items(int slots)
	{
		var manager = Add<ItemManager>("ItemManager");
		manager.buttons = new ItemButton[slots];
		manager.buttonSelectEff = new GameObject[slots];
		manager.itemInButton = new bool[slots];
		for (int i = 0; i < slots; i++)
		{
			var button = manager.buttons[i] = Add<ItemButton>("slot" + i);
			button.manager = manager;
			button.buttonNum = i;
			button.itemSprite = Animated("icon" + i);
			manager.buttonSelectEff[i] = Animated("highlight" + i);
		}
		return manager;
	}
}
