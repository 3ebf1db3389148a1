// The start: plays the engine's part for the game's scenes, in the game's order, and prints what changes.
using System;
using System.Collections.Generic;
using UnityEngine;

class Program
{
	static void Main()
	{
		// Objects that start() and frames() message; clearing it ends a scene, since earlier
		// objects stay alive but get no more messages.
		List<GameObject> scene = new List<GameObject>();
		// Creating the object inactive makes AddComponent skip Awake and OnEnable, so they run at
		// start() only after set has filled the fields.
		T add<T>(Action<T> set) where T : Component
		{
			GameObject go = new GameObject();
			go.SetActive(false);
			scene.Add(go);
			T component = go.AddComponent<T>();
			set(component);
			return component;
		}
		// Activates every object before sending any Start, so all Awake and OnEnable calls come
		// before the first Start.
		void start()
		{
			scene.ForEach(go => go.SetActive(true));
			scene.ForEach(go => go.SendMessage("Start"));
		}
		// Each frame sends FixedUpdate, Update and OnGUI to each object in list order, then drops
		// any unused click so that a click lasts one frame.
		void frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				scene.ForEach(go => { go.SendMessage("FixedUpdate"); go.SendMessage("Update"); go.SendMessage("OnGUI"); });
				GUI.click = null;
			}
		}
		// Presses with the touch at (0, 0), moves it to (x, y) for one frame and releases, then
		// runs ten more frames so that motion after release can play out.
		void drag(Component button, float x, float y)
		{
			UICamera.currentTouch = new UICamera.MouseOrTouch();
			button.gameObject.SendMessage("OnPress", true);
			UICamera.currentTouch.pos = new Vector2(x, y);
			frames(1);
			button.gameObject.SendMessage("OnPress", false);
			frames(10);
		}
		void print(string text) => Console.WriteLine(text + $"; scene '{Application.loadedLevelName}'");
		// Each frame advances time by 0.1 s, so a tween of duration 0.4 moves 0.25 per frame.
		Time.deltaTime = 0.1f;

		// Tween, sprite and FramesAnimation share the object given to Preloader, so one Update
		// message drives all three.
		UITweener tween = add<UITweener>(t => t.duration = 0.4f);
		UISprite sprite = tween.gameObject.AddComponent<UISprite>();
		tween.gameObject.AddComponent<FramesAnimation>().frameCount = 3;
		add<Preloader>(p => p.animationObject = tween.gameObject);
		start();
		for (int i = 0; i < 7; i++)
		{
			frames(1);
			print($"Preloader: frame {sprite.spriteName}, tween {tween.tweenFactor:F2}");
		}
		scene.Clear();
		Application.LoadLevel("Logo");
		UITweener logo = add<UITweener>(t => t.duration = 0.2f);
		add<Preloader1>(p => p.logo = logo.gameObject);
		start();
		// At 0.1 s per frame, two frames take a 0.2 s tween from 0 to 1.
		frames(2);
		print($"Preloader1: logo tween {logo.tweenFactor:F2}");

		scene.Clear();
		GameObject[] cars = { new GameObject(), new GameObject(), new GameObject() };
		add<NextCar>(c => c.cars = cars);
		RotateCarButton turntable = add<RotateCarButton>(t => t.carTransform = new GameObject().transform);
		RotateCameraButton orbit = add<RotateCameraButton>(b => (b.cam = b.gameObject.AddComponent<RotateCamera>()).target = turntable.carTransform);
		PackButton pack = add<PackButton>(p => { p.skins = new[] { new GameObject() }; p.sprites = new[] { p.skins[0].AddComponent<UISprite>() }; p.prefix = new[] { "gold" }; });
		PurchaseFailed popup = add<PurchaseFailed>(p => { });
		MoreGamesButtonPlatform moreGames = add<MoreGamesButtonPlatform>(m => { });
		start();
		// (400, 430) is bottom centre of the 800 by 480 screen; the first GUI.Button whose rect
		// holds it takes it.
		GUI.click = new Vector2(Screen.width / 2, Screen.height - 50);
		frames(1);
		print("ChangeCar clicked, car shown: " + Array.FindIndex(cars, car => car.activeSelf));
		drag(turntable, 30, 0);
		print($"turntable dragged, car yaw {turntable.carTransform.eulerAngles.y:F2}");
		drag(orbit, -40, 20);
		print($"showroom dragged, camera at {orbit.cam.transform.position}, yaw {orbit.cam.transform.eulerAngles.y:F2}");
		pack.setInstance(0, 4);
		print($"skin shown: {pack.skins[0].activeSelf}, {pack.sprites[0].spriteName}");
		popup.clickCancel();
		// A destroyed object's implicit bool is false, so this prints true once the popup is gone.
		print("purchase failed, cancelled: " + !popup.gameObject);
		moreGames.gameObject.SendMessage("OnClick");
		print("more games opened " + Application.openedURL);
		// The point the NextCar test expects to load MafiaCity; NextCar is still in scene, so this
		// frame reaches it.
		GUI.click = new Vector2(150, 80);
		frames(1);

		// cars[1] is not in scene, so it gets no messages and only moves when set by hand.
		scene.Clear();
		GameObject car = cars[1];
		ParkingSpot spot = add<ParkingSpot>(s => s.transform.position = new Vector3(30, 0, 40));
		// GameHud comes before the minimap in scene, so start() runs its Awake, which sets
		// GameHud.Instance, first.
		add<GameHud>(h => { h.playerCar = car; h.currentLevel = h.gameObject.AddComponent<Level>(); h.currentLevel.currentSpot = spot; });
		MinimapPanel minimap = add<MinimapPanel>(m =>
		{
			m.gameObject.AddComponent<UIWidget>().localSize = new Vector2(200, 200);
			m.mapSprite = new GameObject().transform;
			m.icons = new[] { new GameObject().transform, new GameObject().transform };
			m.ratioPan = 2;
		});
		PanButtonCamera pan = add<PanButtonCamera>(p => p.gameObject.AddComponent<CameraManager>().touchLookCam = p.gameObject.AddComponent<TouchLookCam>());
		start();
		car.transform.position = new Vector3(25, 0, 30);
		car.transform.eulerAngles = new Vector3(0, 30, 0);
		frames(1);
		print($"car at {car.transform.position}: map at {minimap.mapSprite.localPosition}, turned {minimap.mapSprite.eulerAngles.z}, icon at {minimap.icons[0].localPosition}");
		drag(pan, 50, 10);
		print($"city camera dragged, angles {pan.transform.eulerAngles}");
		// Added after start(), so it never gets Start; SetActive(true) runs its Awake and
		// OnEnable.
		ParkingBar bar = add<ParkingBar>(b => b.countDownObject = new GameObject());
		bar.gameObject.SetActive(true);
		print("parking bar shown, countdown shown: " + bar.countDownObject.activeSelf);
		add<PausePanel>(p => { }).gameObject.SetActive(true);
		print("pause opened, interstitials: " + AdMediator.interstitials);
	}
}
