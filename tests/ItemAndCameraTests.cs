/*
 * Xunit tests for the item bar and camera scripts. One test picks an item up, selects its slot and
 * uses it on a target; another switches the selection highlight between slots. A third moves the
 * camera to a close-up spot by click or touch and back, and a fourth turns its yaw by dragging.
 * The tests treat a GetButtonNow value of 99 as no slot selected.
 */
using UnityEngine;
using Xunit;

public class ItemAndCameraTests : SceneTest
{
	[Fact]
	public void PickedUpItemIsSelectedAndUsedOnItsTargetOnce()
	{
		var items = Items(3);
		var key = Add<EscapeGetItem>("key");
		key.itemNum = 2;
		var box = Add<Stage03Box>("box");
		box.openBox = Hidden("open");
		box.closeBox = new GameObject("closed");
		var lockObj = Add<EscapeItemUseNotConsumption>("lock");
		lockObj.itemNum = 2;
		lockObj.targetObj = box.gameObject;
		lockObj.targetMessage = "BoxOpen";
		Wait(0.02f);

		Tap(key);
		key.GetItem();
		Assert.Single(items.buttons[2].itemSprite.animation.played);
		Assert.False(key.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("se_GetItem(Clone)"));

		Send(items.buttons[0], "OnClick");
		// Slot 0 holds no item, so clicking it leaves nothing selected, and tapping the lock then
		// leaves the box shut.
		Assert.Equal(99, items.GetButtonNow());
		Tap(lockObj);
		Assert.False(box.openBox.activeSelf);

		Send(items.buttons[2], "OnClick");
		Assert.Equal(new[] { "Ibtn_select" }, items.buttonSelectEff[2].animation.played);
		Tap(lockObj);
		Assert.True(box.openBox.activeSelf);
		Assert.False(box.closeBox.activeSelf);
		// The lock does not consume the item: slot 2 still holds it, the selection is cleared and
		// the lock hides itself.
		Assert.Equal(99, items.GetButtonNow());
		Assert.True(items.itemInButton[2]);
		Assert.False(lockObj.gameObject.activeSelf);
		Wait(0.26f);
		Assert.Equal(Vector3.zero, items.buttons[2].itemSprite.transform.localScale);
	}

	[Fact]
	public void SelectingAnotherSlotSwitchesTheLastHighlightOff()
	{
		var items = Items(2);
		items.GetItemInGame(0);
		items.GetItemInGame(1);
		Send(items.buttons[0], "OnClick");
		Send(items.buttons[1], "OnClick");
		// Selecting slot 1 plays the select-off animation on slot 0, whose highlight was on.
		Assert.Equal(new[] { "Ibtn_select", "Ibtn_selectOff" }, items.buttonSelectEff[0].animation.played);
		Assert.Equal(1, items.GetButtonNow());
		items.UseItem(1);
		Assert.False(items.itemInButton[1]);
		Send(items.buttons[1], "OnClick");
		// Once UseItem empties slot 1, clicking it selects nothing.
		Assert.Equal(99, items.GetButtonNow());
	}

	[Fact]
	public void CloseUpSpotMovesCameraByTapOrTouchUntilBack()
	{
		var cam = Add<EscapeCameraControl>("Main Camera");
		cam.gameObject.AddComponent<Camera>();
		cam.gameObject.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 1, -10);
		var spot = Add<CalneniaCameraChange>("spot");
		spot.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		spot.transform.position = new Vector3(0, 1, 0);
		spot.toPosition = new Vector3(0, 1, -3);
		spot.toRotaion = new Vector3(20, 0, 0);
		Wait(0.02f);
		Send(cam, "CameraBack");

		Tap(spot);
		Wait(0.5f);
		Assert.Equal(spot.toPosition, cam.transform.position);
		Assert.Equal(spot.toRotaion, cam.transform.eulerAngles);
		Tap(spot);
		Send(cam, "CameraBack");
		Wait(0.5f);
		Assert.Equal(new Vector3(0, 1, -10), cam.transform.position);
		Assert.Equal(Vector3.zero, cam.transform.eulerAngles);

		// A touch at (0, 0) misses the spot, while the touch at (320, 480) below moves the camera
		// to it.
		Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(0, 0) });
		Wait(0.52f);
		Assert.Equal(new Vector3(0, 1, -10), cam.transform.position);
		Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(320, 480) });
		Wait(0.52f);
		Assert.Equal(spot.toPosition, cam.transform.position);
	}

	[Fact]
	public void DragTurnsTheCameraYawByTheDrag()
	{
		var cam = new GameObject("Main Camera");
		cam.transform.eulerAngles = new Vector3(10, 30, 0);
		var slider = Add<CalneniaSliderCamera>("slider");
		slider.mainCamera = cam;
		Wait(0.02f);
		Input.mousePosition = new Vector3(300, 0, 0);
		Send(slider, "OnPress");
		Send(slider, "OnDrag");
		Input.mousePosition = new Vector3(260, 0, 0);
		Send(slider, "OnDrag");
		// Dragging from x 300 to x 260 is 40 pixels to the left and turns the yaw from 30 to 40
		// degrees, 0.25 degrees per pixel; the pitch stays at 10.
		Assert.Equal(new Vector3(10, 40, 0), cam.transform.eulerAngles);
	}
}
