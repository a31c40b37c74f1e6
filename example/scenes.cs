// The build list, as the host gives it: editor scenes are not written here, so each scene is created
// in code with just the objects its scripts look up, bind or hit, wired as the Inspector would.
using UnityEngine;

public static class scenes
{
	/// <summary>
	/// Counts buttons across every scene built, and build never resets it, so each button gets a
	/// spot of its own on the diagonal: the first at (3, 3, 0), the fifth at (15, 15, 0). A click
	/// moves the mouse to that spot, and Physics.Raycast only hits a box when x and y are each
	/// within half its size (0.5) of it, so buttons 3 apart never catch each other's clicks.
	/// </summary>
	static int slot;
	/// <summary>
	/// One clip is shared by every scene that wires a clickSound; it is no GameObject, so a scene
	/// change never destroys it.
	/// </summary>
	static readonly AudioClip click = new AudioClip { name = "click" };

	/// <summary>
	/// Refills Host.scenes in build order: menu is index 0, levelselect 1, track1 to track15 are 2
	/// to 16, and the later names follow. Several names share one creator, so menu, mainmenu and
	/// MainMenu all build the same objects. commands.start calls this before Host.Reset, and a load
	/// by number depends on this order.
	/// </summary>
	public static void build()
	{
		Host.scenes.Clear();
		Host.scenes.Add(("menu", mainMenu));
		Host.scenes.Add(("levelselect", trackList));
		for (int i = 1; i <= 15; i++)
			Host.scenes.Add(("track" + i, track));
		Host.scenes.Add(("levelSelect 1", levelList));
		Host.scenes.Add(("Truck Parking", parking));
		Host.scenes.Add(("mainmenu", mainMenu));
		Host.scenes.Add(("MainMenu", mainMenu));
		Host.scenes.Add(("SelectLevel", trackList));
		Host.scenes.Add(("CarSelect", modeSelect));
		foreach (string name in new[] { "freemode", "Level 1", "Level 2", "Level 3" })
			Host.scenes.Add((name, freeDrive));
		Host.scenes.Add(("SceneSelect", sceneSelect));
		Host.scenes.Add(("credits", credits));
	}

	/// <summary>
	/// The GameObject constructor has already put the object in Host.objects. SetActive comes last
	/// and calls Host.Awaken, which does nothing while Host.Open is still creating the scene, so
	/// Awake waits until every field below has been wired.
	/// </summary>
	static GameObject obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		if (parent != null)
			g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Gives the component an object of its own and returns the component, so a scene can keep the
	/// script itself.
	/// </summary>
	static T add<T>(string name, GameObject parent = null, string tag = "Untagged") where T : Component, new()
	{
		return obj(name, parent, tag).AddComponent<T>();
	}

	// A collider the mouse or a touch can hit, each in a place of its own.
	static GameObject button(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = obj(name, parent, "Untagged", active);
		slot++;
		g.transform.position = new Vector3(3 * slot, 3 * slot, 0);
		// The BoxCollider keeps its default size of 1 on each axis; commands.find with collider
		// set, and Physics.Raycast, both need it to treat the object as a button.
		g.AddComponent<BoxCollider>();
		return g;
	}

	static Sprite art(string name)
	{
		return new Sprite { name = name };
	}

	static GameObject sprite(GameObject g, Sprite art)
	{
		g.AddComponent<SpriteRenderer>().sprite = art;
		return g;
	}

	// Every scene holds the camera that Forever follows and the one its own scripts look for.
	static Camera cameras()
	{
		// Only Main Camera carries the MainCamera tag that Camera.main looks for. testCamera is
		// returned so that track and parking can put it in a script field, and the heights 1 and 2
		// keep the two cameras apart.
		add<Camera>("Main Camera", null, "MainCamera").transform.position = new Vector3(0, 1, -10);
		Camera test = add<Camera>("testCamera", null, "testCamera");
		test.transform.position = new Vector3(0, 2, -10);
		return test;
	}

	// A car with its four wheels.
	static GameObject vehicle(GameObject body)
	{
		// Each wheel is a child of the body, so it moves with the body and Host.Kill destroys it
		// along with the body.
		car c = body.AddComponent<car>();
		c.wheelFL = add<WheelCollider>("wheelFL", body);
		c.wheelFR = add<WheelCollider>("wheelFR", body);
		c.wheelRL = add<WheelCollider>("wheelRL", body);
		c.wheelRR = add<WheelCollider>("wheelRR", body);
		return body;
	}

	static void mainMenu()
	{
		cameras();
		menu m = add<menu>("Menu");
		m.loading = obj("loading");
		m.Exit = obj("Exit");
		m.Yes = obj("Yes");
		m.No = obj("No");
		m.clickSound = click;
		foreach (string name in new[] { "play", "more", "exit", "yes", "no" })
			button(name);
		// A new Forever is made each time this scene opens;
		// forever_lives_on_alone_and_follows_the_camera expects only one to be left after a return
		// to the menu.
		add<Forever>("Forever");
		add<CharboostAdCall>("CharboostAdCall");
	}

	static void trackList()
	{
		cameras();
		LevelSelection s = add<LevelSelection>("LevelSelection");
		s.levels = obj("levels");
		for (int i = 1; i <= 15; i++)
			sprite(button(i.ToString(), s.levels), art("lock")).GetComponent<BoxCollider>().enabled = false;
		s.loading = obj("loading");
		s.clickSound = click;
		button("back");
	}

	static void track()
	{
		// The park script sits on the object tagged truck, which is also the car body. The body
		// object under it carries huddles and BACKHITT, which is what hit body path reaches.
		park p = obj("truck", null, "truck").AddComponent<park>();
		p.test = cameras();
		GameObject part = obj("body", vehicle(p.gameObject));
		part.AddComponent<huddles>();
		part.AddComponent<BACKHITT>();
		obj("p1");
		obj("path", null, "path");
		obj("water", null, "water");
		// These get a plain Collider rather than a BoxCollider, so the enter and exit commands can
		// hand them to the trigger methods while clicks and raycasts pass them by.
		foreach (string name in new[] { "s1", "s2", "standdwn" })
			obj(name).AddComponent<Collider>();
		// Time.deltaTime is 1/30 s at timeScale 1, so sixty seconds is 1800 frames.
		p.time = 60f;
		p.timetext = add<TextMesh>("timetext");
		p.Loading = obj("Loading");
		p.Failed = obj("Failed");
		p.Levelup = obj("Levelup");
		p.pausebg = obj("pausebg");
		p.pausebtn = button("pause");
		// Resume starts inactive, so no raycast hits it until something turns it on. It still
		// takes a slot, which keeps the places of the buttons after it.
		p.Resume = button("resume", null, false);
		p.Menubtn = button("menu");
		p.Next = button("next");
		p.Retry = button("restart");
		p.rate = button("rate");
		button("move");
		button("back");
	}

	static void levelList()
	{
		cameras();
		levelselect s = add<levelselect>("levelselect");
		s.levels = obj("levels");
		s.loc = art("lock");
		// Buttons are named 01 to 30 and fill indexes 0 to 29 of the script's level array. Each
		// starts with the open sprite, while loc holds the lock art.
		for (int i = 0; i < 30; i++)
			s.level[i] = sprite(button((i + 1).ToString("00"), s.levels), art("open"));
		s.next = button("next");
		s.back = button("reverse");
		StarsCheck stars = add<StarsCheck>("StarsCheck");
		stars.st = obj("st");
		stars.goldstar = art("goldstar");
		// Ninety stars, star0 to star89, are made under st, each starting with the plain star art.
		for (int i = 0; i < 90; i++)
			sprite(obj("star" + i, stars.st), art("star"));
	}

	static void parking()
	{
		park2 p = obj("truck", null, "truck").AddComponent<park2>();
		// vehicle returns the object it was given, so p.truck is the park2 object itself. This
		// position and the 90° turn are where the truck stands before any level moves it.
		p.truck = vehicle(p.gameObject);
		p.truck.transform.position = new Vector3(180f, -1.571215f, 190f);
		p.truck.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		p.test = cameras();
		for (int i = 1; i <= 20; i++)
			typeof(park2).GetField("Level" + i).SetValue(p, obj("Level" + i, null, "Untagged", false));
		obj("p1");
		obj("obstacle", null, "huddles");
		p.Scenebg = obj("Scenebg");
		p.Crached = obj("Crached");
		p.Levelup = obj("Levelup");
		p.Timeup = obj("Timeup");
		p.pause = obj("paused");
		p.com = obj("com");
		p.timetext = add<TextMesh>("timetext");
		p.pausebtn = button("pause");
		p.Resume = button("resume", null, false);
		p.Menubtn = button("menu");
		p.Next = button("next");
		p.Retry = button("retey");
		button("move");
		button("back");
		progressbar bar = add<progressbar>("progressbar");
		bar.red = art("red");
		bar.yellow = art("yellow");
		bar.green = art("green");
		bar.gray = art("gray");
		// The thirty segments, segment0 to segment29, start with no sprite and are children of the
		// progress bar.
		for (int i = 0; i < 30; i++)
			bar.grayback[i] = sprite(obj("segment" + i, bar.gameObject), null);
	}

	static void modeSelect()
	{
		cameras();
		add<ScenSelect>("ScenSelect").loading = obj("loading");
		button("free");
		button("career");
	}

	static void freeDrive()
	{
		cameras();
		// Camera.main finds the Main Camera just made, because Host.Open destroyed the last
		// scene's objects before calling this.
		Camera.main.gameObject.AddComponent<camramove>();
		GUIText coins = add<GUIText>("CoinText");
		carActive chosen = add<carActive>("carActive");
		chosen.car1 = obj("car1", null, "Untagged", false);
		chosen.car2 = obj("car2", null, "Untagged", false);
		chosen.car3 = obj("car3", null, "Untagged", false);
		// All three cars are built inactive, each with wheels and a coin script that share the one
		// CoinText.
		foreach (GameObject body in new[] { chosen.car1, chosen.car2, chosen.car3 })
			vehicle(body).AddComponent<coinscolect>().CoinText = coins;
		// Coins are tagged coin and carry a plain Collider, so the enter command can deliver them
		// as triggers.
		for (int i = 1; i <= 5; i++)
			obj("coin" + i, null, "coin").AddComponent<Collider>();
		button("move");
		button("back");
	}

	static void sceneSelect()
	{
		cameras();
		SceneSclect s = add<SceneSclect>("SceneSclect");
		s.Scene1 = obj("Scene1").transform;
		s.Scene2 = obj("Scene2").transform;
		s.Scene3 = obj("Scene3").transform;
		// Each numbered button is a child of its scene card. The button's slot is set after the
		// parent, as a world position, so a card moving later carries its button with it.
		button("1", s.Scene1.gameObject);
		button("2", s.Scene2.gameObject);
		button("3", s.Scene3.gameObject);
		s.lock2 = obj("lock2", null, "Untagged", false);
		s.lock3 = obj("lock3", null, "Untagged", false);
		s.cointext = add<GUIText>("cointext");
		s.loading = obj("loading");
	}

	static void credits()
	{
		cameras();
		cradits c = add<cradits>("cradits");
		// The four credit parts have no colliders; cros is the only button in this scene.
		c.cradit = obj("cradit").transform;
		c.team = obj("team").transform;
		c.title = obj("title").transform;
		c.names = obj("names").transform;
		button("cros");
	}
}
