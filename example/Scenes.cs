// The build's scenes, in build order, each built in code as the engine would load it from the
// scene file: every field that its scripts read is set to an object of that scene. Sprites,
// textures and sounds are blank placeholders named for what they stand for.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Build order: splash is index 0, which Game.Start opens, and gamePlay is 5; LoadLevel and
	/// LoadLevelAsync find a scene by these names.
	/// </summary>
	public static readonly (string, Action)[] All =
	{
		("splash", Splash), ("startMenu", StartMenu), ("vehicleSelection", VehicleSelection),
		("levelSelection", LevelSelection), ("loading", Loading), ("gamePlay", GamePlay)
	};

	/// <summary>
	/// The tag is set and the object parented before SetActive, and an object made inactive here is
	/// passed over when Engine.Open wakes the scene after its builder returns.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// Each call makes a new object to carry the one component.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
		Obj(name, parent, active).AddComponent<T>();

	static Text Label(string name, GameObject parent, string text = "")
	{
		var label = Add<Text>(name, parent);
		label.text = text;
		return label;
	}

	static Image Picture(string name, GameObject parent, string sprite = null)
	{
		var image = Add<Image>(name, parent);
		// No sprite name leaves the image's sprite null; otherwise it gets a blank Sprite of that
		// name.
		image.sprite = sprite == null ? null : new Sprite { name = sprite };
		return image;
	}

	// A loading panel leads to its scene once it is shown.
	static GameObject LoadingPanel(string name, string scene, bool active = false)
	{
		// The panel is inactive unless asked; its text and bar are children, so they show and hide
		// with it, and the bar starts empty.
		var panel = Obj(name, null, active);
		var loading = panel.AddComponent<LoadingManager>();
		loading.LevelName = scene;
		loading.loadingText = Label(name + "Text", panel, "Loading...");
		loading.fill = Picture(name + "Bar", panel);
		loading.fill.fillAmount = 0;
		return panel;
	}

	static void Splash()
	{
		// The ad script gets a placeholder game id, with istesting and fbRewardOn both true.
		var ads = Obj("GAME_ENGINE").AddComponent<GAME_ENGINE>();
		ads.unityid = "unity-game-id";
		ads.istesting = true;
		ads.fbRewardOn = true;
		Obj("splash").AddComponent<SplashManager>();
	}

	static void StartMenu()
	{
		Obj("music").AddComponent<MusicManager>();
		var menu = Obj("menu").AddComponent<SocailManager>();
		// The start menu's loading panel leads to vehicleSelection.
		menu.loading = LoadingPanel("menuLoading", "vehicleSelection");
		menu.totalcoins = Label("coins", menu.gameObject);
		menu.exitPanal = Obj("exitPanel", menu.gameObject);

		var rate = Obj("rateUs").AddComponent<rateUsManager>();
		rate.yellowStar = new Sprite { name = "yellowStar" };
		rate.blackStar = new Sprite { name = "blackStar" };
		rate.yourLimit = 4;
		rate.rateLink = "https://play.google.com/store/apps/details?id=";
		// Five star buttons, star1 to star5, each with its own Image set as the button's image.
		rate.btns = Enumerable.Range(1, 5).Select(i =>
		{
			var star = Add<Button>("star" + i, rate.gameObject);
			star.image = star.gameObject.AddComponent<Image>();
			return star;
		}).ToArray();

		var network = Obj("network").AddComponent<ConnectionavailabiltyModified>();
		// Both panels start hidden as children of their scripts' objects.
		network.NonetworkPanel = Obj("noNetworkPanel", network.gameObject, false);
		var unsufficient = Obj("unsufficientAmount").AddComponent<UnsufficienctAmountPanel>();
		unsufficient.panel = Obj("unsufficientAmountPanel", unsufficient.gameObject, false);

		// The banner's Image starts on promo1, the first of the four sprites, which pair with the
		// four links by index.
		var banner = Picture("banner", null, "promo1").gameObject.AddComponent<GameAds>();
		banner.AllAdsTextures = Enumerable.Range(1, 4).Select(i => new Sprite { name = "promo" + i }).ToArray();
		banner.AllGamesURL = Enumerable.Range(1, 4).Select(i => "https://play.google.com/store/apps/details?id=com.example.game" + i).ToArray();

		Obj("difficulty").AddComponent<DifficuiltyController>();
		Obj("gameMode").AddComponent<GameModeCotroller>();
	}

	static void VehicleSelection()
	{
		var shop = Obj("shop").AddComponent<vehicleLockManager>();
		shop.truckHolder = Obj("truckHolder");
		// One Material serves every truck and is also ChangeMaterialOfTruck's TruckMaterial, so
		// changing it changes all five renderers at once.
		var paint = new Material { name = "truckPaint" };
		string[] names = { "Hauler", "Roadster", "Titan", "Ranger", "Goliath" };
		shop.cars = names.Select((name, i) =>
		{
			var truck = Obj(name, shop.truckHolder);
			truck.AddComponent<MeshRenderer>().material = paint;
			// Stats climb or fall by index: Hauler (i = 0) costs 0 with speed 40, power 50,
			// handeling 80; Goliath (i = 4) costs 15000 with speed 88, power 90, handeling 48.
			return new Vehicle { CarObject = truck, Name = name, price = new[] { 0, 2000, 5000, 9000, 15000 }[i], speed = 40 + 12 * i, power = 50 + 10 * i, handeling = 80 - 8 * i };
		}).ToArray();
		shop.outOfCash = Obj("outOfCash", null, false);
		// The forward panel and levelName both point at levelSelection; the back panel returns to
		// startMenu.
		shop.loading = LoadingPanel("shopLoading", "levelSelection");
		shop.backLoading = LoadingPanel("shopBackLoading", "startMenu");
		shop.levelName = "levelSelection";
		shop.plyerCash = Label("cash", shop.gameObject);
		shop.name = Label("truckName", shop.gameObject);
		shop.priceTextHolder = Obj("priceTag", shop.gameObject);
		// The price label is a child of priceTag, so hiding the holder hides the price.
		shop.priceText = Label("price", shop.priceTextHolder);
		shop.buyBTN = Obj("buy", shop.gameObject);
		shop.playBTN = Obj("play", shop.gameObject);
		shop.speedSlider = Add<Slider>("speed", shop.gameObject);
		shop.powerSlider = Add<Slider>("power", shop.gameObject);
		shop.handlingSlider = Add<Slider>("handling", shop.gameObject);

		var paintJob = Obj("paint").AddComponent<ChangeMaterialOfTruck>();
		paintJob.TruckMaterial = paint;
		paintJob.Trucktextues = Enumerable.Range(1, 5).Select(i => new Texture { name = "paint" + i }).ToArray();
	}

	static void LevelSelection()
	{
		var levels = Obj("levels").AddComponent<LevelLockManager>();
		levels.backLoading = LoadingPanel("levelsBackLoading", "vehicleSelection");
		levels.moveSlider = Add<Scrollbar>("levelScroll", levels.gameObject);
		levels.totalcoins = Label("coins", levels.gameObject);
		// Level 1 has no lock and is not in buttons; Range(2, 9) gives levels 2 to 10, so
		// buttons[0] is level2, each with a lockN child.
		Add<Button>("level1", levels.gameObject);
		levels.buttons = Enumerable.Range(2, 9).Select(i =>
		{
			var button = Add<Button>("level" + i, levels.gameObject).gameObject;
			Obj("lock" + i, button);
			return button;
		}).ToArray();
	}

	/// <summary>
	/// This is the only loading panel built active, so its LoadingManager wakes as soon as the
	/// scene opens and leads on to gamePlay.
	/// </summary>
	static void Loading() => LoadingPanel("loadingScreen", "gamePlay", true);

	static void GamePlay()
	{
		// drabeRel.json must sit beside the executable; IncludeFields lets the serializer fill
		// public fields as well as properties.
		var data = JsonSerializer.Deserialize<drabeRel>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "drabeRel.json")),
			new JsonSerializerOptions { IncludeFields = true });
		data.name = "drabeRel";

		// GameManager and TimeManager point at each other and share the one data object read from
		// the file.
		var game = Obj("GameManager").AddComponent<GameManager>();
		game.mdrabeRel = data;
		game.howManyLevels = 10;
		game.mAudioSource = game.gameObject.AddComponent<AudioSource>();
		game.bgMusic = new AudioClip { name = "bgMusic" };
		game.levelCompleteSound = new AudioClip { name = "levelCompleteSound" };
		game.objectiveMenu = Obj("objectiveMenu");
		game.objText = Label("objective", game.objectiveMenu);
		game.pauseMenu = Obj("pauseMenu");
		game.levelFailedMenu = Obj("levelFailedMenu");
		game.timesUp = Obj("timesUp");
		game.levelCompleteMenu = Obj("levelCompleteMenu");
		game.cashEarn = Label("cashEarn", game.levelCompleteMenu);
		game.nextBtn = Obj("next", game.levelCompleteMenu);
		game.congo = Obj("congratulations", game.levelCompleteMenu);

		var timer = Obj("TimeManager").AddComponent<TimeManager>();
		timer.mdrabeRel = data;
		timer.mGameManager = game;
		timer.TimerPanel = Obj("timerPanel");
		timer.timeText = Label("time", timer.TimerPanel);
		game.mTimeManager = timer;

		// The car controller's canvas: driving controls and gears.
		var controls = Obj("rccCanvas", null, true, "rccCanvas");
		var gear = Obj("gear", controls).AddComponent<gearManager>();
		gear.uiDashboard = Add<RCC_UIDashboardButton>("dashboard", controls);
		gear.gearSlider = Add<Scrollbar>("gearSlider", gear.gameObject);
		// imagee[0] is the drive picture and imagee[1] the reverse one.
		gear.imagee = new[] { Picture("gearDrive", gear.gameObject, "drive"), Picture("gearReverse", gear.gameObject, "reverse") };

		var camera = Obj("carCamera").AddComponent<RCC_Camera>();
		var arrow = Obj("trailerArrow");
		var boundary = Obj("boundary");
		var holder = Obj("playerHolder");
		// Five trucks, p1 to p5, sit under playerHolder, each built inactive and sharing the
		// camera, trailer arrow and boundary.
		var trucks = Enumerable.Range(1, 5).Select(i => Truck("p" + i, holder, camera, arrow, boundary)).ToArray();
		var switcher = Obj("TruckSwitchManager").AddComponent<TruckSwitchManager>();
		switcher.CarCam = camera;
		switcher.map = Obj("map").AddComponent<MapCanvasController>();
		// The outlines come in the order buttons, steering, tilt.
		switcher.allOutLIne = new[] { Add<Outline>("buttonsControl", controls), Add<Outline>("steeringControl", controls), Add<Outline>("tiltControl", controls) };
		(switcher.p1, switcher.p2, switcher.p3, switcher.p4, switcher.p5) = (trucks[0], trucks[1], trucks[2], trucks[3], trucks[4]);

		var places = Obj("PlayerPositionManager").AddComponent<PlayerPositionManager>();
		places.mGameManager = game;
		game.mPlayerPosManager = places;
		places.playerHolder = holder;
		places.blockOut = Obj("blockOut", null, false);
		places.trailerOffset = new Vector3(0, 0, 2);
		// Entry k of both arrays sits at x = 100(k + 1), start markers on z = 0 and trailer
		// markers on z = -10, so entry 0 is at (100, 0, 0) and (100, 0, -10).
		places.playerPositions = Enumerable.Range(1, 10).Select(i => Marker("start" + i, 100 * i, 0)).ToArray();
		places.trailerPositions = Enumerable.Range(1, 10).Select(i => Marker("trailerStart" + i, 100 * i, -10)).ToArray();
		places.levelItems = new[] { Parking(), Destination(camera.gameObject) };

		// The cargo rides on the chosen truck, one load a level.
		var cargo = Obj("cargo");
		cargo.AddComponent<cargoManager>();
		cargo.AddComponent<iamchildof>();
		// Ten loads, cargo1 to cargo10, each inactive, tagged cargo and carrying a collider and
		// iamDown.
		for (int i = 1; i <= 10; i++)
		{
			var load = Obj("cargo" + i, cargo, false, "cargo");
			load.AddComponent<Collider>();
			load.AddComponent<iamDown>();
		}
		// The ground is tagged env.
		Obj("ground", null, true, "env").AddComponent<Collider>();

		var reset = Obj("reset");
		reset.AddComponent<Button>();
		var resetter = Obj("resetPlayer").AddComponent<resetPlayer>();
		// checkPointgeter sits on the reset button's object, not on resetPlayer's.
		resetter.checkpointergetter = reset.AddComponent<checkPointgeter>();
		for (int i = 1; i <= 2; i++)
		{
			// Two checkpoints at (50, 0, 200) and (100, 0, 200), each linked to the same
			// resetPlayer.
			var point = Marker("checkpoint" + i, 50 * i, 200).AddComponent<iAmCheckPoint>();
			point.gameObject.AddComponent<Collider>();
			point.mReset = resetter;
		}

		var enemies = Obj("EnemyCounter").AddComponent<EnemyCounter>();
		enemies.TotalEnemies = 3;
		enemies.TaskTotal = 2;
		enemies.TotalEnemiesText = Label("enemies", enemies.gameObject);
		// Ten task objects, all inactive and none parented.
		enemies.Tasks = Enumerable.Range(1, 10).Select(i => Obj("task" + i, null, false)).ToArray();
		var notes = Obj("notifications").AddComponent<GamePlayNotificationController>();
		notes.notificationPanel = Obj("notificationPanel", null, false);
		notes._notificationText = Label("notificationText", notes.notificationPanel);
		notes._notificationText.gameObject.AddComponent<Animator>();

		var arrows = Obj("guideArrows").AddComponent<arrowCortine>();
		arrows.waitTime = 1;
		// Three arrow sets, children of the guide object.
		arrows.sets = Enumerable.Range(1, 3).Select(i => Obj("arrowSet" + i, arrows.gameObject)).ToArray();
		Obj("fader").AddComponent<Fader>().fadeImage = Picture("fadeImage", null);
		Obj("hint").AddComponent<HIDEME>();
	}

	static GameObject Marker(string name, float x, float z)
	{
		var marker = Obj(name);
		marker.transform.position = new Vector3(x, 0, z);
		return marker;
	}

	// A truck: its child 4 is the trailer, whose hitch couples at the truck's joint.
	static GameObject Truck(string name, GameObject holder, RCC_Camera camera, GameObject arrow, GameObject boundary)
	{
		// The truck is inactive and tagged Player; its children are added in the order cabin,
		// wheels, trailerPoint, joint, trailer.
		var truck = Obj(name, holder, false, "Player");
		truck.AddComponent<RCC_CarControllerV3>();
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<Collider>();
		Obj("cabin", truck);
		Obj("wheels", truck);
		var point = Obj("trailerPoint", truck);
		// The trailer point is placed at z = -8.
		point.transform.position = new Vector3(0, 0, -8);
		var joint = Obj("joint", truck).AddComponent<EuroTruckJoint>();
		joint.gameObject.AddComponent<Collider>();
		var trailer = Obj("trailer", truck, true, "Trailer");
		trailer.AddComponent<Rigidbody>();
		trailer.AddComponent<Collider>();
		// The hitch is tagged Joint_01 and has its own collider.
		Obj("hitch", trailer, true, "Joint_01").AddComponent<Collider>();
		var attached = trailer.AddComponent<trailerAttached>();
		attached.mCamera = camera;
		attached.height = 5;
		attached.distance = 14;
		// The ConfigurableJoint lives on the trailer, while EuroTruckJoint sits on the truck's
		// joint child and holds the references to both ends.
		joint._ConfigurableJoint = trailer.AddComponent<ConfigurableJoint>();
		joint.TruckEngine = truck;
		joint.parent = attached;
		joint.trailerPoint = point.transform;
		joint.trailer = trailer;
		joint.arrow = arrow;
		joint.boundary = boundary;
		return truck;
	}

	// Level 1's goal: two zones that the truck and trailer must hold together.
	static GameObject Parking()
	{
		var parking = Obj("parking", null, false);
		var manager = parking.AddComponent<ParkingManager>();
		var spot = Obj("parkingSpot", parking);
		manager.ParkRenderer = spot.AddComponent<MeshRenderer>();
		manager.ParkRenderer.material = new Material { name = "parkingSpot" };
		var warning = Label("parkingWarning", parking, "Attach the trailer first!");
		warning.gameObject.SetActive(false);
		// Zones 1 and 2 are told apart by tNum and share one warning label, which starts hidden,
		// and one ParkingManager.
		for (int i = 1; i <= 2; i++)
		{
			var zone = Obj("zone" + i, spot).AddComponent<ParkingTrigger>();
			zone.gameObject.AddComponent<Collider>();
			zone.tNum = i;
			zone.warning = warning;
			zone.tManager = manager;
		}
		Obj("parkingArrow", spot);
		// The countdown object starts hidden with its label as a child; the finish menu also
		// starts hidden.
		manager.TimerCountMen = Obj("parkingTimer", parking, false);
		manager.CountDownText = Label("countDown", manager.TimerCountMen);
		manager.FinishMenu = Obj("parkingFinish", parking, false);
		return parking;
	}

	// Level 2's goal.
	static GameObject Destination(GameObject carCamera)
	{
		// Built inactive, with a collider on the destination object itself and Tag set to Player;
		// carCamra is the car camera's object passed in.
		var destination = Obj("destination", null, false).AddComponent<DestinationManager>();
		destination.gameObject.AddComponent<Collider>();
		destination.fireWorks = Obj("fireWorks", destination.gameObject);
		destination.DestinationCamra = Obj("destinationCamera", destination.gameObject);
		destination.carCamra = carCamera;
		destination.Tag = "Player";
		return destination.gameObject;
	}
}
