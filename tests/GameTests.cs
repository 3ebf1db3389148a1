/*
 * xUnit tests that build components through make and send them single messages, then check what
 * the game scripts leave in objects and engine statics. make follows a scene load: fields first,
 * then Awake, OnEnable and Start. Tests that skip make get Awake at once from AddComponent.
 * GUI.click, Time.deltaTime, UICamera.currentTouch, Application fields, AdMediator.interstitials
 * and singleton instances are static and outlive a test, so each test sets what it reads.
 */
using System;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Adds T to a new object; set fills its fields before it wakes and starts, as in a scene.
	/// </summary>
	static T make<T>(Action<T> set) where T : Component
	{
		// No list holds the object, so only the messages a test sends reach it.
		GameObject go = new GameObject();
		go.SetActive(false);
		T component = go.AddComponent<T>();
		set(component);
		go.SetActive(true);
		go.SendMessage("Start");
		return component;
	}

	static void send(Component component, string message, object value = null)
	{
		component.gameObject.SendMessage(message, value);
	}

	/// <summary>
	/// Leaves the press held with the touch moved from (0, 0) to (x, y); the test sends any release
	/// itself.
	/// </summary>
	static void drag(Component button, float x, float y)
	{
		UICamera.currentTouch = new UICamera.MouseOrTouch();
		send(button, "OnPress", true);
		UICamera.currentTouch.pos = new Vector2(x, y);
	}

	[Fact]
	public void NextCarChangeCarCyclesCars()
	{
		GameObject[] cars = { new GameObject(), new GameObject(), new GameObject() };
		NextCar chooser = make<NextCar>(c => c.cars = cars);
		// The first OnGUI, clicking (10, 10), must leave only the first car shown; each later pass
		// clicks (400, 420) and must show the next car, wrapping from the third to the first.
		GUI.click = new Vector2(10, 10);
		foreach (string shown in new[] { "100", "010", "001", "100" })
		{
			send(chooser, "OnGUI");
			Assert.Equal(shown, string.Concat(Array.ConvertAll(cars, car => car.activeSelf ? 1 : 0)));
			GUI.click = new Vector2(400, 420);
		}
	}

	[Fact]
	public void NextCarGoToCityLoadsCity()
	{
		// Another name is set first, so the assert passes only if OnGUI loaded MafiaCity.
		Application.LoadLevel("GameScene");
		GUI.click = new Vector2(150, 80);
		send(make<NextCar>(c => c.cars = new[] { new GameObject() }), "OnGUI");
		Assert.Equal("MafiaCity", Application.loadedLevelName);
	}

	[Fact]
	public void PackButtonShowsOneSkin()
	{
		GameObject[] skins = { new GameObject(), new GameObject() };
		UISprite sprite = new GameObject().AddComponent<UISprite>();
		// The second sprite is null, so setInstance(1, 2) must cope with a skin that has no
		// sprite.
		PackButton pack = make<PackButton>(p => { p.skins = skins; p.sprites = new[] { sprite, null }; p.prefix = new[] { "red", "blue" }; });
		Assert.False(skins[0].activeSelf || skins[1].activeSelf);
		pack.setInstance(0, 3);
		Assert.Equal("red3", sprite.spriteName);
		pack.setInstance(1, 2);
		Assert.False(skins[0].activeSelf);
		Assert.True(skins[1].activeSelf);
	}

	[Fact]
	public void ParkingBarHidesCountDown()
	{
		GameObject countDown = new GameObject();
		ParkingBar bar = make<ParkingBar>(b => b.countDownObject = countDown);
		// The countdown is shown by hand and the bar re-enabled, so the bar's OnEnable must hide
		// the countdown.
		countDown.SetActive(true);
		bar.gameObject.SetActive(false);
		bar.gameObject.SetActive(true);
		Assert.False(countDown.activeSelf);
	}

	[Fact]
	public void PurchaseFailedCancelRemovesPopup()
	{
		// Without make, the object is active and Awake runs inside AddComponent; Assert.False uses
		// the implicit bool, which is false once destroyed.
		PurchaseFailed popup = new GameObject().AddComponent<PurchaseFailed>();
		popup.clickCancel();
		Assert.False(popup.gameObject);
	}

	[Fact]
	public void RotateCarButtonTurnsAndGlides()
	{
		Transform car = new GameObject().transform;
		RotateCarButton turntable = make<RotateCarButton>(t => t.carTransform = car);
		drag(turntable, 10, 0);
		send(turntable, "FixedUpdate");
		// Angles keep raw sums here, so the yaw reads -1, not 359.
		Assert.Equal(-1, car.eulerAngles.y, 3);
		send(turntable, "OnPress", false);
		send(turntable, "FixedUpdate");
		Assert.Equal(-1 - 0.6 - 9.6 * 0.03, car.eulerAngles.y, 3);
	}

	static string minimap(ParkingSpot.ParkingSpotType type, float x, float z, Transform border)
	{
		// The object is active, so GameHud's Awake sets GameHud.Instance to this hud at once.
		GameHud hud = new GameObject().AddComponent<GameHud>();
		hud.playerCar = new GameObject();
		hud.playerCar.transform.position = new Vector3(10, 0, 20);
		hud.playerCar.transform.eulerAngles = new Vector3(0, 90, 0);
		hud.currentLevel = hud.gameObject.AddComponent<Level>();
		hud.currentLevel.currentSpot = hud.gameObject.AddComponent<ParkingSpot>();
		hud.currentLevel.currentSpot.type = type;
		hud.currentLevel.currentSpot.transform.position = new Vector3(x, 0, z);
		MinimapPanel panel = make<MinimapPanel>(p =>
		{
			p.gameObject.AddComponent<UIWidget>().localSize = new Vector2(200, 100);
			p.mapSprite = new GameObject().transform;
			p.borderSprite = border;
			p.icons = new[] { new GameObject().transform, new GameObject().transform };
			p.ratioPan = 1;
			p.offsetIcons = new Vector2(10, 10);
		});
		send(panel, "Update");
		// A null border prints as empty; the string gives the map position, map and border z
		// turns, both icons' active flags and the second icon's position.
		return $"{panel.mapSprite.localPosition} {panel.mapSprite.eulerAngles.z} {border?.eulerAngles.z} {panel.icons[0].gameObject.activeSelf} {panel.icons[1].gameObject.activeSelf} {panel.icons[1].localPosition}";
	}

	[Fact]
	public void MinimapFollowsTheCar()
	{
		// ParkingPlace shows the first icon only; map and border turn 90 like the car's yaw; the
		// spot lies 2 along x from the car, and icon 1 is expected at (0, -2).
		Assert.Equal("(-20.00, 10.00, 0.00) 90 90 True False (0.00, -2.00, 0.00)", minimap(ParkingSpot.ParkingSpotType.ParkingPlace, 12, 20, new GameObject().transform));
	}

	[Fact]
	public void MinimapClampsIconsAndSwitchesType()
	{
		// (90, -40) is the panel's half size, 100 by 50, less offsetIcons (10, 10); a null border
		// must not throw.
		Assert.EndsWith(" False True (90.00, -40.00, 0.00)", minimap(ParkingSpot.ParkingSpotType.CheckPoint, 500, 500, null));
	}

	[Fact]
	public void PreloaderLoadsAfterFramesThenTween()
	{
		Application.LoadLevel("Preloader");
		Time.deltaTime = 0.1f;
		UITweener tween = make<UITweener>(t => t.duration = 0.2f);
		UISprite sprite = tween.gameObject.AddComponent<UISprite>();
		tween.gameObject.AddComponent<FramesAnimation>().frameCount = 2;
		make<Preloader>(p => p.animationObject = tween.gameObject);
		// One Update reaches the tween, sprite and FramesAnimation alike. The expected order fits
		// two FramesAnimation steps, the second running past frameCount 2, then two tween steps of
		// 0.1 / 0.2 = 0.5.
		foreach (string scene in new[] { "Preloader", "Preloader", "Preloader", "GameScene" })
		{
			send(tween, "Update");
			Assert.Equal(scene, Application.loadedLevelName);
		}
		// The sprite name is prefix + frame; with a null prefix, frame 1 gives "1".
		Assert.Equal("1", sprite.spriteName);
	}

	[Fact]
	public void Preloader1LoadsAfterTween()
	{
		Application.LoadLevel("Logo");
		Time.deltaTime = 0.1f;
		UITweener logo = make<UITweener>(t => t.duration = 0.2f);
		make<Preloader1>(p => p.logo = logo.gameObject);
		// Two steps of 0.5 take the logo tween to 1, and only then must GameScene load.
		send(logo, "Update");
		Assert.Equal("Logo", Application.loadedLevelName);
		send(logo, "Update");
		Assert.Equal("GameScene", Application.loadedLevelName);
	}

	[Fact]
	public void PanButtonCameraTurnsAndGlides()
	{
		PanButtonCamera pan = make<PanButtonCamera>(p => p.gameObject.AddComponent<CameraManager>().touchLookCam = p.gameObject.AddComponent<TouchLookCam>());
		Transform cam = pan.transform;
		drag(pan, 50, 10);
		send(pan, "FixedUpdate");
		Assert.Equal("(0.20, 1.00, 0.00)", cam.eulerAngles.ToString());
		send(pan, "OnPress", false);
		send(pan, "FixedUpdate");
		Assert.Equal(1 + 0.02 * 48 * 0.03, cam.eulerAngles.y, 3);
		// A huge vertical drag must stop the tilt at maxTilt, 60.
		drag(pan, 0, 10000);
		send(pan, "FixedUpdate");
		Assert.Equal(60, cam.eulerAngles.x);
	}

	[Fact]
	public void RotateCameraButtonOrbitsAndSpins()
	{
		RotateCamera cam = new GameObject().AddComponent<RotateCamera>();
		cam.target = new GameObject().transform;
		RotateCameraButton button = make<RotateCameraButton>(b => b.cam = cam);
		drag(button, -10, 0);
		send(button, "Update");
		// RotateCamera sets yaw to angle + 180, so 179.2 means one Update orbited by -0.8 degrees.
		Assert.Equal(180 - 0.8, cam.transform.eulerAngles.y, 3);
		UICamera.currentTouch.pos = new Vector2(-9.95f, 0);
		send(button, "Update");
		send(button, "OnPress", false);
		float angle = cam.transform.eulerAngles.y;
		send(button, "Update");
		Assert.True(cam.transform.eulerAngles.y < angle - 0.1f);
		// Height is lowHeight plus a clamped share of highHeight - lowHeight above a target at y
		// 0, so anything above lowHeight shows the camera rose.
		Assert.True(cam.transform.position.y > cam.lowHeight);
	}

	[Theory]
	[InlineData(true, true, 0.3f, 0f)]
	[InlineData(false, true, 1f, 0.5f)]
	[InlineData(true, false, 0.3f, 0f)]
	public void SetAlphaOnEnable(bool onEnable, bool tweener, float alpha, float factor)
	{
		UIWidget widget = make<SetAlpha>(s => { s.gameObject.AddComponent<UIWidget>(); s.alpha = 0.3f; s.onEnable = onEnable; }).GetComponent<UIWidget>();
		Assert.Equal(0.3f, widget.alpha);
		widget.alpha = 1;
		if (tweener) widget.gameObject.AddComponent<UITweener>().tweenFactor = 0.5f;
		// Re-enabling runs OnEnable: with onEnable set, alpha must return to 0.3 and any tween
		// factor to 0; otherwise both stay.
		widget.gameObject.SetActive(false);
		widget.gameObject.SetActive(true);
		Assert.Equal(alpha, widget.alpha);
		Assert.Equal(factor, widget.GetComponent<UITweener>()?.tweenFactor ?? 0);
	}

	[Fact]
	public void PausePanelAsksForInterstitial()
	{
		// The count is shared, so the test checks the change: one request from make's activation
		// and one from the re-enable.
		int before = AdMediator.interstitials;
		PausePanel panel = make<PausePanel>(p => { });
		panel.gameObject.SetActive(false);
		panel.gameObject.SetActive(true);
		Assert.Equal(before + 2, AdMediator.interstitials);
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, "", "itunes")]
	[InlineData(RuntimePlatform.Android, "com.amazon.venezia", "apps")]
	[InlineData(RuntimePlatform.Android, "com.android.vending", "play")]
	public void MoreGamesOpensStoreLink(RuntimePlatform platform, string installer, string store)
	{
		// These statics stay as set after the test; each row gives the store host prefix that the
		// opened URL must contain.
		Application.platform = platform;
		Application.installerName = installer;
		send(new GameObject().AddComponent<MoreGamesButtonPlatform>(), "OnClick");
		Assert.Contains("://" + store + ".", Application.openedURL);
	}
}
