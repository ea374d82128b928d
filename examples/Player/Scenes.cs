// The host's part of each scene: the objects that the scripts find or are handed, with their names,
// tags, parents, children, components, buttons and initial states, built in code in the place of the
// engine's scene files. No art and no sound files: plain objects only.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Calling this again starts the build list over rather than adding to it, so a repeated
	/// Player.Start does not double the scenes. The order of the Add calls sets each scene's index:
	/// "scene 0" loads 0Menu and "scene 8" loads 8FinalScene. A name typed after "scene" is matched
	/// against these keys, so "scene 6Factory" runs Heating.
	/// </summary>
	public static void Register()
	{
		Engine.levels.Clear();
		Add("0Menu", Menu);
		Add("1Factory", Factory);
		Add("2Farming", Farming);
		Add("3Plucking", Plucking);
		Add("4TruckLoad", TruckLoad);
		Add("5Selection", Selection);
		Add("6Factory", Heating);
		Add("7Factory", Factory2);
		Add("8FinalScene", Final);
	}

	/// <summary>
	/// The builder is not run here; Engine.EndOfFrame runs it after a load has destroyed the
	/// previous scene's root objects.
	/// </summary>
	static void Add(string name, Action build) { Engine.levels.Add(new KeyValuePair<string, Action>(name, build)); }

	/// <summary>
	/// The position is set after parenting, so x and y are local to the parent, and z is always 0.
	/// For example, Obj("Tray1", null, 7, 0) sits at world (7, 0).
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// The SpriteRenderer is what Look reads for alpha. An object without one shows "-" there.
	/// </summary>
	static GameObject Sprite(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	// A sound that plays on load, as Unity's Play On Awake, when playing is set.
	static GameObject Sound(string name, bool playing = false, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		// Setting isPlaying directly is all that playing means here. Nothing is started later, so
		// a sound built with playing false stays silent until a script plays it.
		go.AddComponent<AudioSource>().isPlaying = playing;
		return go;
	}

	static GameObject Particles(string name, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<ParticleSystem>();
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>
	/// number and enabled pass to the tk2dButton unchanged. A button built disabled does nothing on
	/// tap until a script turns it on, as the drags' EnableButton does.
	/// </summary>
	static GameObject Button(string name, GameObject target, string message, int number = 0, bool enabled = true, GameObject parent = null)
	{
		return Buttonize(Sprite(name, parent), target, message, number, enabled);
	}

	/// <summary>
	/// This turns an existing object into a button, such as an outline or the Box. The collider is
	/// added first, so the object can be hit before the button is configured.
	/// </summary>
	static GameObject Buttonize(GameObject go, GameObject target, string message, int number, bool enabled)
	{
		go.AddComponent<BoxCollider>();
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.TouchDown = message;
		button.number = number;
		button.enabled = enabled;
		return go;
	}

	static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }

	/// <summary>
	/// The object stays active but has no size: x and y are 0 and z is 1. It remains until a script
	/// scales it up, and Look still reports it as active.
	/// </summary>
	static GameObject Zero(GameObject go) { go.transform.localScale = new Vector3(0, 0, 1); return go; }

	/// <summary>
	/// The index runs from 1 to count, so child names start at 1. For example, count 3 makes Jar1,
	/// Jar2 and Jar3. The value make returns is ignored, and the parent is returned so calls can be
	/// nested.
	/// </summary>
	static GameObject Children(GameObject parent, int count, Func<int, GameObject, GameObject> make)
	{
		for (int i = 1; i <= count; i++) make(i, parent);
		return parent;
	}

	/// <summary>
	/// Part fills this list and Parts empties it. Every builder that calls Part then calls Parts,
	/// so one scene's parts do not leak into the next scene's Drag.
	/// </summary>
	static readonly List<GameObject> parts = new List<GameObject>();

	// A draggable part, hidden until its step, and its outline "P"+name, unseen until the part is held.
	static GameObject Part(string name, float x, float y, float outlineX, float outlineY, GameObject outlineParent = null)
	{
		// The part is hidden before its collider is added, and the outline's alpha is 0. With an
		// outlineParent, outlineX and outlineY are local to that parent.
		GameObject part = Hidden(Sprite(name, null, x, y));
		part.AddComponent<BoxCollider>();
		parts.Add(part);
		Sprite("P" + name, outlineParent, outlineX, outlineY).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		return part;
	}

	/// <summary>
	/// The parts come back in the order Part was called. In Factory, for example, that is Boiler,
	/// Oil, CocoJar, Crusher.
	/// </summary>
	static GameObject[] Parts()
	{
		GameObject[] all = parts.ToArray();
		parts.Clear();
		return all;
	}

	static GameObject Camera()
	{
		GameObject camera = Obj("Camera");
		// Camera.main looks for this tag. Player.Point and Alpha_Freeze both use Camera.main to
		// convert between screen and world positions.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	static void Ads()
	{
		TsAdsManager ads = Obj("TsAdsManager").AddComponent<TsAdsManager>();
		ads.PSBannerID = "banner-id";
		ads.PSInterstitialID = "interstitial-id";
		ads.PSUnityID = "unity-id";
		ads.GooglePackage = "com.example.factory";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.JalvaNex;
		ads.GameGenre = GameType.Game2D;
	}

	// What every scene after the menu has: camera, ads, the controller and the rewards.
	static GameObject Common(string controller)
	{
		// The controller's name matters: FarmingDrag, Factory2Drag and Alpha_Freeze look up
		// "Controller" with GameObject.Find. These reward objects are built as Particles1–3 and
		// TaskSound1–4, none of them playing.
		Camera();
		Ads();
		Children(Obj("FinalParticles"), 3, (i, p) => Particles("Particles" + i, p));
		Children(Obj("TaskSounds"), 4, (i, p) => Sound("TaskSound" + i, false, p));
		Sound("ParSound");
		return Obj(controller);
	}

	// A play scene also has the touch sound and the Next button, out of view until the end.
	static GameObject Play(string controller)
	{
		GameObject control = Common(controller);
		Sound("TouchSound");
		// At x 10 the button is off to the side. It sends OnNextBtn to the controller's scripts.
		Button("NextBtn", control, "OnNextBtn").transform.localPosition = new Vector3(10, -2.23f, 0);
		return control;
	}

	static void Menu()
	{
		// The menu's buttons target the camera, so their messages go to mainmenu and AppConstants
		// on it. The privacy panel and loading screen start hidden, and the exit dialog starts at
		// x 10.
		GameObject camera = Camera();
		mainmenu menu = camera.AddComponent<mainmenu>();
		camera.AddComponent<AppConstants>();
		Ads();
		GameObject main = Obj("MainMenu");
		Sprite("Logo", main, 0, 1.4f);
		Button("Play", camera, "OnPlay", 0, true, main).transform.localPosition = new Vector3(10, -1.1f, 0);
		Button("RateUs", camera, "OnRateUs", 0, true, main).transform.localPosition = new Vector3(-10, -2.31f, 0);
		Button("privacy", camera, "privacy", 0, true, main).AddComponent<ButtonEffect>();
		menu.panel = Hidden(Obj("PrivacyPanel"));
		Button("OK", camera, "ok", 0, true, menu.panel);
		Sound("BgSound").AddComponent<BgSoundController>();
		Sound("FSound");
		GameObject exit = Obj("ExitDialog", null, 10, 0);
		exit.AddComponent<ExitDialog>();
		Button("Yes", exit, "BtnYes", 0, true, exit);
		Button("No", exit, "BtnNo", 0, true, exit);
		menu.loadingSc = Hidden(Obj("LoadingScreen"));
		loadingSceen loading = menu.loadingSc.AddComponent<loadingSceen>();
		loading.fill = Obj("Fill", menu.loadingSc);
		loading.fill.AddComponent<tk2dClippedSprite>();
		loading.menObj = main;
		loading.exitBox = exit;
		Sprite("LogoL", menu.loadingSc);
		GameObject studio = Obj("StudioLogo");
		studio.AddComponent<Logo>();
		Zero(Sprite("Kids", studio));
		Zero(Sprite("Fun", studio));
		Zero(Sprite("Studio", studio));
		Sprite("HatAnim", studio).AddComponent<tk2dSpriteAnimator>();
		Particles("collision");
		Particles("partical1");
		GameObject clouds = Obj("Clouds");
		clouds.AddComponent<Renderer>();
		clouds.AddComponent<bgScrollling>().speed = 0.05f;
	}

	static void Factory()
	{
		// The scripts' fields are set right after AddComponent. Start runs only at the next
		// Engine.Frame, so the fields are already in place when it runs.
		FactoryObj factory = Play("Controller").AddComponent<FactoryObj>();
		factory.Bg_Lights = Sprite("Bg_Lights");
		Sound("FireSound", true);
		Sprite("Bulbs").AddComponent<BlinkEffect>();
		Part("Boiler", -4, -2, 1, 1);
		Sprite("OilDrop", Part("Oil", -3, -2, 2, 0));
		Children(Part("CocoJar", -2, -2, 3, 1), 3, (i, p) => Sprite("Jar" + i, p));
		// PCocoJar exists because Part created it on the line above. It gets PJar1–3 to match the
		// jar's own Jar1–3.
		Children(GameObject.Find("PCocoJar"), 3, (i, p) => Sprite("PJar" + i, p));
		Children(Part("Crusher", -1, -2, 2, 2), 2, (i, p) => Sprite("Roller" + i, p));
		factory.Drag = Parts();
	}

	static void Farming()
	{
		GameObject control = Play("Controller");
		Part("Shovel", -5, -2, -3.7f, -1);
		Part("Shovel2", -5, -1, 0.7f, 0.1f);
		Part("SeedBag", -5, 0, -2, 0.5f);
		Part("Water", -5, 1, -3, 0.8f);
		Part("Water2", -5, 2, 1, 1);
		// The shovel outlines start as disabled buttons. FarmingDrag enables one once its shovel
		// snaps, and a tap then sends Shovel1_work or Shovel2_work to the controller.
		Buttonize(GameObject.Find("PShovel"), control, "Shovel1_work", 0, false);
		Buttonize(GameObject.Find("PShovel2"), control, "Shovel2_work", 0, false);
		foreach (string name in new[] { "PShovel", "PShovel2" }) Hidden(Sprite("Soil", GameObject.Find(name)));
		foreach (string name in new[] { "PSeedBag", "PWater", "PWater2" }) Particles("Drops", GameObject.Find(name));
		foreach (string name in new[] { "Dig1", "Dig2", "Soil1", "Soil2", "SoilShovel", "SoilShovel2" }) Zero(Sprite(name));
		Sound("ShovelSound");
		Sound("PourSound");
		FarmingObj farming = control.AddComponent<FarmingObj>();
		farming.Drag = Parts();
		farming.LTree = Trees("LTree");
		farming.L2Tree = Trees("L2Tree");
	}

	// Five growth stages: the first starts at zero scale, the later ones hidden.
	static GameObject[] Trees(string prefix)
	{
		GameObject[] trees = new GameObject[5];
		for (int i = 0; i < 5; i++) trees[i] = i == 0 ? Zero(Sprite(prefix + 1)) : Hidden(Sprite(prefix + (i + 1)));
		return trees;
	}

	static void Plucking()
	{
		GameObject control = Play("Controller");
		List<GameObject> cocos = new List<GameObject>();
		foreach (string group in new[] { "Cocos", "Cocos2" })
			Children(Obj(group), 4, (i, p) =>
			{
				// The names count across both groups, so Cocos holds Coco1–4 and Cocos2 holds
				// Coco5–8. The button number is i, which restarts at 1–4 in each group, and each
				// group sends its own message.
				GameObject coco = Zero(Button("Coco" + (cocos.Count + 1), control, group == "Cocos" ? "ClickCoco1" : "ClickCoco2", i, false, p));
				coco.AddComponent<Rigidbody>();
				cocos.Add(coco);
				return coco;
			});
		Sprite("CocoText", null, 0, -3.94f);
		Sound("PluckSound");
		Sprite("Hand").AddComponent<HandMove>();
		PluckingObj plucking = control.AddComponent<PluckingObj>();
		plucking.Cocos = cocos.ToArray();
		// Drag is an empty array rather than null, because this scene has no Part objects.
		plucking.Drag = new GameObject[0];
	}

	static void TruckLoad()
	{
		GameObject control = Play("Controller");
		GameObject basket = Sprite("Basket", null, -8, -1.5f);
		// The basket's outline is built by hand, not with Part. The basket itself therefore starts
		// shown and stays out of the parts list.
		Sprite("PBasket", null, 3, 0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		GameObject cocos = Obj("Cocos");
		for (int i = 1; i <= 2; i++) Children(Sprite("Cocoa" + i, cocos, -6, -1), 2, (h, p) => Sprite("Half" + h, p));
		Sound("TruckSound", true);
		Sound("CutSound");
		Sprite("HandRight").AddComponent<HandRight>();
		DeliveryTruckObj truck = control.AddComponent<DeliveryTruckObj>();
		truck.Knife = Hidden(Button("Knife", control, "KnifeClick", 0, false));
		truck.Knife.AddComponent<Animator>();
		truck.Drag = new GameObject[0];
		basket.AddComponent<BoxCollider>();
	}

	static void Selection()
	{
		GameObject control = Play("Controller");
		List<GameObject> packets = new List<GameObject>();
		Children(Obj("Packets"), 3, (i, p) =>
		{
			// The packets start as enabled buttons with numbers 1–3, and all three also make up
			// Drag.
			GameObject packet = Button("Packet" + i, control, "BuntySelect", i, true, p);
			packet.AddComponent<selectEffect>();
			packets.Add(packet);
			return packet;
		});
		Sound("YahoSound");
		SelectionsObj selections = control.AddComponent<SelectionsObj>();
		selections.Drag = packets.ToArray();
	}

	static void Heating()
	{
		// The controller is named Heating_Seeds because HeatingSeedsDrag finds it by that name,
		// not by "Controller".
		GameObject control = Play("Heating_Seeds");
		Sprite("Shade");
		Button("Pipe_wheel", control, "Pipe_WallClick", 0, false);
		Button("Milk_Wall", control, "Milk_WallClick", 0, false);
		Button("H_StoveBtn", control, "StoveClick", 0, false);
		Button("Filler", control, "FillerClick", 0, false);
		GameObject wall = Zero(Sprite("WallWork"));
		wall.AddComponent<DragRotation>();
		foreach (string name in new[] { "WallSound", "PourSound", "FireSound", "RubSound", "FillerSound" }) Sound(name);
		foreach (string name in new[] { "Powderpar", "Milkpar", "ChocLiq" }) Particles(name);
		foreach (string name in new[] { "SpalshPar", "H_indicators", "FirePar", "ChocoPar" }) Hidden(Sprite(name + "Child", Obj(name)));
		GameObject splash = Zero(Sprite("ChocSplash", null, 3, 3));
		splash.AddComponent<BoxCollider>();
		splash.AddComponent<ChocSplash>();
		Sprite("ChocFill").GetComponent<SpriteRenderer>().size = new Vector2(0.82f, 0);
		Sprite("H_blade").AddComponent<H_bladeRotate>();
		Sprite("H_fill").GetComponent<SpriteRenderer>().size = new Vector2(0, 0.16f);
		Part("Pipe", -6, -2, -4, 1);
		Part("Mixer", -6, -1, -3, 2);
		Part("MilkPipe", -6, 0, -5, 2);
		Part("PPot", -6, 1, 0, 2);
		// Part prefixes its outline with "P", so the part named PPot has the outline PPPot.
		// PotTurn sits under that outline.
		Obj("PotTurn", GameObject.Find("PPPot"));
		Children(Obj("Tray1", null, 7, 0), 3, (b, p) => Zero(Sprite("Bar" + b, p)));
		for (int i = 2; i <= 4; i++)
		{
			// Tray2–4 are placed at x 6, 7 and 8, with all their outlines at (7, -2). The Slices
			// tag makes HeatingSeedsDrag leave a snapped tray on its outline instead of hiding it.
			// Tray1 is a plain object, not a Part.
			GameObject tray = Children(Part("Tray" + i, 4 + i, 1, 7, -2), 3, (b, p) => Zero(Sprite("Bar" + b, p)));
			tray.tag = "Slices";
		}
		HeatingSeedsObj heating = control.AddComponent<HeatingSeedsObj>();
		heating.Drag = Parts();
		heating.WallWork = wall;
		// BtnOn and BtnOff are Sprite assets, not scene objects.
		heating.BtnOn = new Sprite { name = "BtnOn" };
		heating.BtnOff = new Sprite { name = "BtnOff" };
	}

	static void Factory2()
	{
		GameObject control = Play("Controller");
		Sprite("Shade");
		GameObject freezer = Sprite("Freezer", null, 14, 3);
		GameObject van = Sprite("Van", null, 40, -1);
		Children(van, 2, (i, p) => Sprite("Tyre" + i, p).AddComponent<TyreRotateDelivery>().gameObject);
		Sprite("DoorM");
		Part("Tray", 10, -2, 0, 0, freezer);
		Part("FreezedTray", 14, 0, 19, -1);
		Part("ColorMachine", 20, 3, 22, 1).AddComponent<ColSucker>();
		for (int i = 1; i <= 3; i++) Part("Candy" + i, 24, -2 + i, 27, 0);
		// Box goes through Part, so it is in Drag, but it is shown again straight away. It becomes
		// a disabled button, which Factory2Drag enables after the third pack lands.
		GameObject box = Part("Box", 31, -2, 0, 0, van);
		box.SetActive(true);
		Buttonize(box, control, "BoxClick", 0, false);
		Sprite("BoxLid", box);
		for (int n = 1; n <= 3; n++)
		{
			Children(Obj("Wrappers" + n, null, 27, 0), 3, (i, p) => Hidden(Sprite("Wrapper" + i, p)));
			// Factory2Drag compares a pack's parent with "Packed" plus the chosen packet.
			// Packed1–Packed3 are built, so a choice of 1 to 3 matches one parent. The outlines go
			// under the Box at local x -0.3, 0 and 0.3.
			GameObject packed = Obj("Packed" + n, null, 28, -1);
			for (int i = 1; i <= 3; i++)
			{
				GameObject pack = Sprite("Packet" + n + i, packed, i * 0.5f, 0);
				pack.AddComponent<Rigidbody2D>();
				pack.AddComponent<PolygonCollider2D>();
				Sprite("PPacket" + n + i, box, i * 0.3f - 0.6f, 0.2f).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			}
		}
		// The machine buttons start disabled. Factory2Drag enables them, and adds ScaleBtnEffect,
		// at step 1.
		Children(Obj("MButtons", null, 20, -2), 4, (i, p) => Button("MButton" + i, control, "Machine_Btn", i, false, p));
		Children(Obj("LightsM"), 4, (i, p) => Sprite("LightM" + i, p));
		Children(Obj("Pipes_Colliders"), 4, (i, p) => Hidden(Obj("PipeCollider" + i, p)));
		Children(Obj("BuntiesThrow"), 4, (i, p) => Sprite("Bunty" + i, p));
		foreach (string name in new[] { "MPipes", "PackingMachine", "Gate" }) Sprite(name);
		foreach (string name in new[] { "FreezeSound", "BlowerSound", "ColorSound", "SlideSound", "ThrowSound" }) Sound(name);
		Factory2Obj factory = control.AddComponent<Factory2Obj>();
		factory.Drag = Parts();
		factory.Bg_Lights = Sprite("Bg_Lights");
		factory.Arrow = Hidden(Sprite("Arrow"));
		factory.Arrow.AddComponent<ArrowEffect>();
		factory.FreezeTexture = Hidden(Sprite("FreezeTexture", null, 14, 0));
		factory.FreezeTexture.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		// The overlay starts hidden, transparent and with Alpha_Freeze disabled, so rubbing does
		// nothing until a script brings it up.
		factory.FreezeTexture.AddComponent<Alpha_Freeze>().enabled = false;
		factory.FreezeTexture.AddComponent<BoxCollider>();
		GameObject finger = Obj("Finger");
		finger.AddComponent<BoxCollider>();
		finger.AddComponent<fingerDetect>();
	}

	static void Final()
	{
		// Final uses Common, not Play, so it has no TouchSound. Here NextBtn is a plain object at
		// zero scale that holds the Replay, Home and RateUs buttons.
		GameObject control = Common("Controller");
		control.AddComponent<FinalObj>();
		Children(Sprite("Van"), 2, (i, p) => Sprite("Tyre" + i, p).AddComponent<TyreRotate>().gameObject);
		GameObject next = Zero(Obj("NextBtn"));
		Button("Replay", control, "OnReplay", 0, true, next);
		Button("Home", control, "OnHomeBtn", 0, true, next);
		Button("RateUs", control, "OnRateUS", 0, true, next);
		Sound("TruckSound", true);
	}
}
