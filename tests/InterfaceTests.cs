/*
 * Xunit tests for the game's interface scripts. Each test builds a small scene through the
 * SceneTest helpers and lets time pass with Wait, so Awake and Start run. It then feeds input by
 * setting Input fields or sending messages, and checks what the scripts leave behind: label text,
 * active flags, PlayerPrefs values, names of animations played, the loaded scene name, log lines
 * and written files.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class InterfaceTests : SceneTest
{
	/// <summary>
	/// Keeps the parts of one language scene so the caller can check them after LanguageScene
	/// returns.
	/// </summary>
	class Language
	{
		public UILabel label;
		public UISpriteLocalize sprite;
		public calneniaAudioLocalize audio;
		public calneniaResultVoice voice;
	}

	/// <summary>
	/// Player.Reset is needed on every call because one test builds this scene three times. Setting
	/// calneniaNewRecord to 1 before the frame makes the result voice take its new-record path. The
	/// scene's timing is checked here for every culture: the effect stays hidden through 1.2 s and
	/// shows by 1.3 s, and the new-record flag is then saved as 0.
	/// </summary>
	static Language LanguageScene(string culture, bool isEnglishMode)
	{
		Player.Reset();
		// The culture is changed for the whole process, so the calling test saves the old one and
		// restores it in its finally block.
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		PlayerPrefs.SetInt("calneniaNewRecord", 1);
		Add<CalneniaLocalizeRoot>("CalneniaLocalizeRoot").isEnglishMode = isEnglishMode;
		var scene = new Language { label = Add<UILabel>("label"), sprite = Add<UISpriteLocalize>("sprite") };
		var text = scene.label.gameObject.AddComponent<UILocalizeLabel>();
		text.jpText = "jp";
		text.enText = "en";
		scene.sprite.objJPN = new GameObject("jpn");
		scene.sprite.objENG = new GameObject("eng");
		scene.audio = Add<calneniaAudioLocalize>("audio");
		scene.audio.audioJPN = Hidden("voiceJPN");
		scene.audio.audioENG = Hidden("voiceENG");
		scene.voice = Add<calneniaResultVoice>("result");
		scene.voice.kekkaVoice = Hidden("kekka");
		scene.voice.newRecordJp = Hidden("newJp");
		scene.voice.newRecordEn = Hidden("newEn");
		scene.voice.effect = Hidden("effect");
		Wait(1.2f);
		Assert.False(scene.voice.effect.activeSelf);
		Wait(0.1f);
		Assert.True(scene.voice.effect.activeSelf);
		// With a default of 1, this passes only if 0 was actually written, not merely because the
		// key is missing.
		Assert.Equal(0, PlayerPrefs.GetInt("calneniaNewRecord", 1));
		return scene;
	}

	[Fact]
	public void JapaneseSystemGetsJapaneseAndAnyOtherOrEnglishModeEnglish()
	{
		var culture = CultureInfo.CurrentCulture;
		try
		{
			var ja = LanguageScene("ja-JP", false);
			Assert.Equal("jp", ja.label.text);
			Assert.False(ja.sprite.objENG.activeSelf);
			Assert.True(ja.sprite.objJPN.activeSelf && ja.audio.audioJPN.activeSelf && ja.voice.kekkaVoice.activeSelf);
			Assert.True(ja.voice.newRecordJp.activeSelf);
			Assert.False(ja.audio.audioENG.activeSelf || ja.voice.newRecordEn.activeSelf);

			// French stands for any culture other than Japanese, and it gets the English text,
			// voice and new-record clip.
			var fr = LanguageScene("fr-FR", false);
			Assert.Equal("en", fr.label.text);
			Assert.False(fr.sprite.objJPN.activeSelf || fr.audio.audioJPN.activeSelf || fr.voice.kekkaVoice.activeSelf);
			Assert.True(fr.audio.audioENG.activeSelf && fr.voice.newRecordEn.activeSelf);

			// isEnglishMode on the root overrides a Japanese system culture.
			var forced = LanguageScene("ja-JP", true);
			Assert.Equal("en", forced.label.text);
			Assert.False(forced.sprite.objJPN.activeSelf);
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	/// <summary>
	/// Makes a fresh button for every value and clicks it once, so each call saves exactly one
	/// value.
	/// </summary>
	static void SetPrefs(FormatName format, string prefName, string pref)
	{
		var button = Add<UIButtonSetPrefs>("button");
		button.formatName = format;
		button.prefName = prefName;
		button.pref = pref;
		Send(button, "OnClick");
	}

	[Fact]
	public void SavedValuesAreSetOnClickAndAtStartAndShown()
	{
		SetPrefs(FormatName.Int, "coins", "12");
		// "twelve" cannot be read as an int, and the test expects coins to keep 12; "fast"
		// likewise leaves speed at 1.5.
		SetPrefs(FormatName.Int, "coins", "twelve");
		SetPrefs(FormatName.Float, "speed", "1.5");
		SetPrefs(FormatName.Float, "speed", "fast");
		SetPrefs(FormatName.String, "name", "abc");
		Assert.Equal(12, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("speed"));
		Assert.Equal("abc", PlayerPrefs.GetString("name"));

		var label = Add<UILabel>("label");
		label.gameObject.AddComponent<UILabelPrefs>().saveData = "coins";
		var flag = Add<CalneniaFlagOn>("flag");
		flag.flagName = "seen";
		flag.flagInput = 3;
		PlayerPrefs.SetInt("stageClear", 7);
		Add<ResetSaveData>("reset").saveName = "stageClear";
		// One short wait lets three scripts act at start: the label shows coins, the flag writes 3
		// to "seen", and ResetSaveData clears stageClear.
		Wait(0.02f);
		Assert.Equal("12", label.text);
		Assert.Equal(3, PlayerPrefs.GetInt("seen"));
		// The default of 7 means 0 passes only if a 0 was written.
		Assert.Equal(0, PlayerPrefs.GetInt("stageClear", 7));
	}

	[Fact]
	public void DebugButtonsSetEveryFlagAndTheSubWindowToggles()
	{
		var debug = Add<CalneniaFlagDebug>("debug");
		debug.saveData = new[] { "a", "b" };
		Input.mouseUp = true;
		Input.mousePosition = new Vector3(10, 60, 0);
		Wait(0.02f);
		// Without debugMode, a click at (10, 60) writes nothing, so the default of -1 comes back.
		Assert.Equal(-1, PlayerPrefs.GetInt("a", -1));
		debug.debugMode = true;
		Input.mouseUp = true;
		Wait(0.02f);
		// The bitwise AND is 1 only when both flags are 1.
		Assert.Equal(1, PlayerPrefs.GetInt("a") & PlayerPrefs.GetInt("b"));
		Input.mouseUp = true;
		Input.mousePosition = new Vector3(10, 160, 0);
		Wait(0.02f);
		// A click at (10, 160) clears the flags. The OR is 0 only when both flags are 0 and
		// neither is missing (missing would read -1).
		Assert.Equal(0, PlayerPrefs.GetInt("a", -1) | PlayerPrefs.GetInt("b", -1));

		var window = Add<UISubWindowOpen>("window");
		window.flagName = "help";
		window.openAnimName = "open";
		window.closeAnimName = "close";
		window.animObj = Animated("panel");
		window.WindowOpen();
		Assert.Equal(1, PlayerPrefs.GetInt("help"));
		window.WindowOpen();
		window.WindowOpen();
		window.WindowClose();
		// Three opens and one close play open, close, open, close, so a WindowOpen while the
		// window is open closes it. The help flag follows the last state: 1 when open, 0 when
		// closed.
		Assert.Equal(new[] { "open", "close", "open", "close" }, window.animObj.animation.played);
		Assert.Equal(0, PlayerPrefs.GetInt("help"));
	}

	[Fact]
	public void BackKeysTapsAndDelayedClicksChangeTheScene()
	{
		var anim = Add<CalneniaBackAnim>("backAnim");
		anim.animObj = Animated("menu").animation;
		anim.animName = "close";
		Add<CalneniaBackScene>("back").sceneName = "title";
		// A frame with no key pressed must leave the scene unchanged.
		Wait(0.02f);
		Assert.Equal("", Application.loadedLevelName);
		// Pressing Home both loads the back scene and plays the close animation on the menu.
		Input.keysDown.Add(KeyCode.Home);
		Wait(0.02f);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.Equal(new[] { "close" }, anim.animObj.played);

		Add<CalneniaTapToSkip>("skip").nextScene = "stage00";
		Wait(0.02f);
		Input.mouseUp = true;
		Wait(0.02f);
		Assert.Equal("stage00", Application.loadedLevelName);

		var next = Add<UINextScene>("next");
		next.sceneName = "select";
		next.delayTime = 0.5f;
		Send(next, "OnClick");
		// At 0.4 s of the 0.5 s delay the scene has not changed yet; 0.1 s later "select" is
		// loaded.
		Wait(0.4f);
		Assert.Equal("stage00", Application.loadedLevelName);
		Wait(0.1f);
		Assert.Equal("select", Application.loadedLevelName);
	}

	[Fact]
	public void AnimationHelpersPlayTurnShowAndDestroyOnTime()
	{
		var play = Add<UIPlayAnim>("play");
		play.obj = Animated("target");
		play.animationName = "spin";
		Send(play, "OnClick");
		// OnClick and a direct PlayAnim call each play the animation once.
		play.PlayAnim();
		Assert.Equal(new[] { "spin", "spin" }, play.obj.animation.played);

		var delayed = Animated("delayed").AddComponent<UIDelayAnim>();
		delayed.delayTime = 0.5f;
		Animated("queue").AddComponent<NextAnimPlay>().nextAnim = new[] { "a", "b" };
		var speed = Animated("speed").AddComponent<CalneniaRandomAnimSpeed>();
		speed.animName = "run";
		speed.minSpeed = 2;
		speed.maxSpeed = 3;
		Add<CalneniaAutoRot>("rot").rot = new Vector3(0, 90, 0);
		Add<calneniaAutoDestroy>("doomed").destroyTime = 1;
		var later = Add<calneniaDelayActive>("later");
		later.obj = Hidden("shown");
		later.delayTime = 1;
		iPhoneSettings.model = "iPad3,1";
		Add<UIIpadScale>("pad").setScale = 2;
		Wait(0.02f);
		// The model is changed between the two frames, so each UIIpadScale reads its own model at
		// start: only the iPad one is scaled by 2.
		iPhoneSettings.model = "iPhone7,2";
		Add<UIIpadScale>("phone").setScale = 2;
		Wait(0.4f);
		Assert.Equal(new[] { "a", "b" }, GameObject.Find("queue").animation.played);
		Assert.InRange(speed.animation["run"].speed, 2, 3);
		Assert.Equal(Vector3.one * 2, GameObject.Find("pad").transform.localScale);
		Assert.Equal(Vector3.one, GameObject.Find("phone").transform.localScale);
		Assert.Empty(delayed.animation.played);
		Assert.NotNull(GameObject.Find("doomed"));
		Assert.False(later.obj.activeSelf);
		// Time now totals 0.02 + 0.4 + 0.7 = 1.12 s. That is past the 0.5 s delay and the 1 s
		// timers, and at 90 degrees per second the yaw reaches 100.8 degrees, checked to 2
		// decimals.
		Wait(0.7f);
		Assert.Single(delayed.animation.played);
		Assert.Null(GameObject.Find("doomed"));
		Assert.True(later.obj.activeSelf);
		Assert.Equal(90 * 1.12f, GameObject.Find("rot").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void OneBgmIsKeptAcrossScenesPitchedPerSceneAndSoundsPlayAfterTheirDelay()
	{
		var bgm = new GameObject("_BGM");
		bgm.AddComponent<AudioSource>();
		// The BGM object becomes a template outside the scene, so the only audio source found
		// later is a clone.
		Player.Prefab(bgm);
		Add<calneniaBGMSpawn>("spawn").bgmObj = bgm;
		Wait(0.02f);
		Application.LoadLevel("stage00");
		// A second spawner in the next scene must not add a second clone: destroying the one found
		// leaves Find returning null.
		Add<calneniaBGMSpawn>("spawn").bgmObj = bgm;
		Add<calneniaBGMPitchSet>("pitch").newPitch = 1.2f;
		var sound = Add<AudioSource>("sound");
		sound.gameObject.AddComponent<calneniaDelaySound>().delayTime = 0.3f;
		// At 0.2 s the 0.3 s delayed sound is still silent, and after another 0.2 s it plays.
		Wait(0.2f);
		var music = GameObject.Find("_BGM(Clone)");
		Assert.Equal(1.2f, music.audio.pitch);
		Object.Destroy(music);
		Assert.Null(GameObject.Find("_BGM(Clone)"));
		Assert.False(sound.isPlaying);
		Wait(0.2f);
		Assert.True(sound.isPlaying);
	}

	/// <summary>
	/// Deletes any earlier file, so a later File.Exists shows a new write.
	/// </summary>
	static string NoFile(string name)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.Delete(Path.Combine(Application.persistentDataPath, name));
		return Path.Combine(Application.persistentDataPath, name);
	}

	[Fact]
	public void ShareCapturesAndSendsTheAppNameOfTheLanguageAndReviewOpensTheAndroidLink()
	{
		var culture = CultureInfo.CurrentCulture;
		var file = NoFile("screenshot.png");
		var share = Add<UIShareButton>("share");
		share.appName = "jp name";
		share.appNameEn = "Escape";
		share.urlAndroid = "market://details?id=escape";
		share.isCapture = true;
		Send(share, "OnClick");
		Assert.True(File.Exists(file));
		// Under a non-Japanese culture the English app name is the caption, and the message is
		// that name, a space and the Android URL.
		Assert.Equal("Escape", AndroidSocialGate.sharedCaption);
		Assert.Equal("Escape market://details?id=escape", AndroidSocialGate.sharedMessage);
		CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
		Send(share, "OnClick");
		// The culture is restored right after the Japanese click; the message kept from that click
		// still carries the Japanese name.
		CultureInfo.CurrentCulture = culture;
		Assert.Equal("jp name market://details?id=escape", AndroidSocialGate.sharedMessage);

		var review = Add<UIButtonReview>("review");
		review.urlAndroid = "market://details?id=escape";
		Send(review, "OnClick");
		Assert.Equal(review.urlAndroid, Application.openedURL);
	}

	[Fact]
	public void DiagnosticsShowFrameRateAndScreenSizeAndCaptureOnC()
	{
		Add<GUIText>("fps").gameObject.AddComponent<ShowFPS>();
		Add<SetFPS>("set").fps = 30;
		var size = Add<calneniaCheckScreenSize>("size");
		size.widthText = Add<GUIText>("width");
		size.heightText = Add<GUIText>("height");
		Add<calneniaScreenCapture>("capture").captureSize = 2;
		Wait(0.6f);
		// 0.6 s of frames at 0.02 s each is about 50 frames per second, hence the range of 45 to
		// 55.
		Assert.InRange(float.Parse(GameObject.Find("fps").GetComponent<GUIText>().text), 45, 55);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(Screen.width + "x" + Screen.height, size.widthText.text + "x" + size.heightText.text);
		Directory.CreateDirectory(Application.persistentDataPath);
		// Counts existing PNG files first, so the check below counts only files this test writes.
		int files = Directory.GetFiles(Application.persistentDataPath, "*.png").Length;
		Input.keysUp.Add(KeyCode.C);
		Application.LoadLevel("stage00");
		Wait(0.02f);
		System.Threading.Thread.Sleep(5);
		Input.keysUp.Add(KeyCode.C);
		Wait(0.02f);
		// Two releases of C, each handled in its own frame after stage00 loads, must leave two
		// more PNG files.
		Assert.Equal(files + 2, Directory.GetFiles(Application.persistentDataPath, "*.png").Length);
	}

	[Fact]
	public void UnitHudIsMadeUnderTheUiCameraOfItsLayerElseWarned()
	{
		var ui = Add<UICamera>("UI Root");
		// The camera's culling mask 1 << 8 = 256 covers layer 8 only, so the layer 8 prefab finds
		// this camera and the layer 9 one finds none.
		ui.gameObject.AddComponent<Camera>().cullingMask = 1 << 8;
		ui.gameObject.AddComponent<UIAnchor>();
		var prefab = new GameObject("hud") { layer = 8 };
		prefab.AddComponent<UnitHUD>();
		prefab.transform.localPosition = new Vector3(5, 5, 5);
		prefab.transform.localScale = new Vector3(3, 3, 3);
		var unit = Add<AddUnitHUD>("unit");
		unit.prefab = Player.Prefab(prefab);
		var lost = Add<AddUnitHUD>("lost");
		lost.prefab = Player.Prefab(new GameObject("other") { layer = 9 });
		Wait(0.02f);
		var hud = GameObject.Find("hud(Clone)");
		Assert.Equal(ui.transform, hud.transform.parent);
		// The clone is reset to zero position and unit scale under the UI root, whatever the
		// prefab held ((5, 5, 5) and a scale of 3).
		Assert.Equal(Vector3.zero, hud.transform.localPosition);
		Assert.Equal(Vector3.one, hud.transform.localScale);
		Assert.Equal(unit.transform, hud.GetComponent<UnitHUD>().target);
		Assert.Null(GameObject.Find("other(Clone)"));
		Assert.Equal(new[] { "No camera found for layer " }, Debug.log);
		Assert.Null(unit.gameObject.GetComponent<AddUnitHUD>());
		// Both AddUnitHUD components remove themselves, the one that failed as well as the one
		// that succeeded.
		Assert.Null(lost.gameObject.GetComponent<AddUnitHUD>());
	}

	[Fact]
	public void GameCenterSignInStartsAtStartAndItsFailureIsLogged()
	{
		Add<GameCenterStart>("gameCenter");
		// Nothing is logged before the first frame, so sign-in starts at Start and not at
		// creation.
		Assert.Empty(Debug.log);
		Wait(0.02f);
		Assert.Equal(new[] { "Failed to authenticate" }, Debug.log);
	}
}
