/*
 * Drives the example's commands against the built scenes and checks what the game's scripts do:
 * the menus, the level lists, the tracks, the parking levels, coins, the car, the camera, the
 * credits and the progress bar. Each test opens with commands.start, which refills the scene list
 * and runs Host.Reset, so PlayerPrefs, Time.timeScale and Host.quit start fresh. A pref set right
 * after start is in place before any Start runs, because Host.Open only awakens scripts and the
 * first Start comes in the next frame. play sends commands through commands.run with Console
 * redirected, so a test can read what the scripts and the ad calls printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class jobs
{
	// Runs typed commands as the example does, and returns what they printed.
	static string play(params string[] lines)
	{
		// Restores the real console in finally, because commands.run catches only IndexOutOfRange
		// and Format errors, and any other exception would otherwise leave later output captured.
		TextWriter console = Console.Out;
		StringWriter said = new StringWriter();
		Console.SetOut(said);
		try
		{
			foreach (string line in lines)
				commands.run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		// Holds all that the commands printed, including Debug.Log lines from scripts and errors
		// that Host.Call logged.
		return said.ToString();
	}

	static GameObject find(string name)
	{
		// Prints a line and returns null when no object has the name, so the helpers below then
		// fail with a NullReferenceException rather than a failed assertion.
		return commands.find(name);
	}

	static string sprite(string name)
	{
		return find(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	static string text(string name)
	{
		return find(name).GetComponent<TextMesh>().text;
	}

	static float torque(string wheel)
	{
		return find(wheel).GetComponent<WheelCollider>().motorTorque;
	}

	static void scene(string name)
	{
		// Host.level changes only when a frame ends with a load pending, so this checks the scene
		// the command's frames ended in.
		Assert.Equal(name, Application.loadedLevelName);
	}

	[Fact]
	public void menu_buttons()
	{
		commands.start("menu");
		string said = play("click more", "click no");
		Assert.Contains("Chartboost: show more apps at Default", said);
		Assert.Contains("Chartboost: cache more apps at Default", said);
		// The exit dialog's three parts are built active, so the no button is expected to leave
		// all three inactive.
		Assert.False(find("Exit").activeSelf || find("Yes").activeSelf || find("No").activeSelf);
		// escape reaches the scripts as the key string escape, which is also what
		// Input.GetKeyDown(KeyCode.Escape) compares with, since it lowercases the name.
		Assert.Contains("ad: load", play("key escape"));
		said = play("click play");
		scene("levelselect");
		Assert.Contains("ad: load", said);
		foreach (string button in new[] { "exit", "yes" })
		{
			// commands.start clears Host.quit, so exit and yes are each tried on their own.
			commands.start("menu");
			play("click " + button);
			Assert.True(Host.quit);
		}
	}

	[Fact]
	public void forever_lives_on_alone_and_follows_the_camera()
	{
		commands.start("menu");
		// wait 0.1 rounds 0.1 × 30 to 3 frames, enough for Start and two more Updates.
		play("wait 0.1");
		Forever kept = Forever.newf;
		Assert.Equal(find("Main Camera").transform.position, kept.transform.position);
		play("click play", "click 1", "wait 0.1");
		scene("track1");
		Assert.Equal(find("testCamera").transform.position, kept.transform.position);
		play("key escape", "key escape", "wait 0.1");
		scene("menu");
		// Only the first Forever may be left, still alive and still Forever.newf, although the
		// menu build adds a new one each time it opens.
		Assert.Single(Host.objects, g => g.name == "Forever");
		Assert.True(kept);
		Assert.Same(kept, Forever.newf);
	}

	[Fact]
	public void interstitial_on_start()
	{
		commands.start("menu");
		string said = play("wait 0.1");
		Assert.Contains("Chartboost: cache interstitial at Default", said);
		Assert.Contains("Chartboost: show interstitial at Default failed: InternetUnavailable", said);
	}

	[Fact]
	public void track_list_opens_what_is_unlocked()
	{
		commands.start("levelselect");
		// Track 2 is locked on a fresh start, so the raycast misses its disabled box and the scene
		// stays where it is.
		play("click 2");
		scene("levelselect");
		play("click 1");
		scene("track1");
		Assert.Equal(1, park.curntlevel);

		commands.start("levelselect");
		// Set before the first frame, so the list's Start already sees three open levels.
		PlayerPrefs.SetInt("OpenLevels", 3);
		play("wait 0.1");
		for (int i = 1; i <= 15; i++)
		{
			// With OpenLevels 3, buttons 1 to 3 are expected to hide the lock and take clicks, and
			// buttons 4 to 15 to do the reverse.
			Assert.Equal(i > 3, find(i.ToString()).GetComponent<SpriteRenderer>().enabled);
			Assert.Equal(i <= 3, find(i.ToString()).GetComponent<BoxCollider>().enabled);
		}
		play("click 3");
		scene("track3");
		Assert.Equal(3, park.curntlevel);

		commands.start("SelectLevel");
		play("click back");
		scene("menu");
		commands.start("levelselect");
		play("key escape");
		scene("menu");
	}

	[Fact]
	public void track_is_won_and_its_buttons_work()
	{
		commands.start("levelselect");
		play("click 1", "wait 1");
		Assert.Equal("00:58", text("timetext"));
		// The clock is expected to hold at 00:58 through two seconds of pause.
		play("click pause", "wait 2");
		Assert.Equal("00:58", text("timetext"));
		play("click resume", "wait 1");
		Assert.Equal("00:57", text("timetext"));
		// Reaching p1 wins the track; rate then shows up as the open line that Application.OpenURL
		// prints.
		Assert.Contains("open market://", play("hit truck p1", "click rate"));
		Assert.True(find("Levelup").activeSelf && find("next").activeSelf);
		// Winning track 1 is expected to raise OpenLevels from unset to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("OpenLevels"));
		play("click restart");
		scene("track1");
		Assert.False(find("Levelup").activeSelf);
		play("hit truck p1", "click next");
		scene("track2");
		Assert.Equal(2, park.curntlevel);
		play("click pause", "click menu");
		scene("menu");
	}

	[Fact]
	public void track_fails_on_time_path_and_water()
	{
		commands.start("track1");
		// 50.1 s is 1503 frames; the clock reads 00:09 and has turned red, but the run has not
		// failed yet.
		play("wait 50.1");
		Assert.Equal("00:09", text("timetext"));
		Assert.Equal(Color.red, find("timetext").GetComponent<TextMesh>().color);
		Assert.False(find("Failed").activeSelf);
		play("wait 10");
		Assert.True(find("Failed").activeSelf && find("menu").activeSelf && find("restart").activeSelf);
		// Once time has run out, reaching p1 no longer wins.
		play("hit truck p1");
		Assert.False(find("Levelup").activeSelf);
		foreach (string hit in new[] { "hit body path", "hit truck water" })
		{
			commands.start("track1");
			// Each hazard gets a fresh track: the body hitting path, or the truck hitting water,
			// must fail the run before p1 is reached.
			play("wait 0.1", hit, "hit truck p1");
			Assert.True(find("Failed").activeSelf && find("restart").activeSelf);
			Assert.False(find("pause").activeSelf || find("Levelup").activeSelf);
		}
	}

	[Fact]
	public void track_stands_follow_the_triggers()
	{
		commands.start("track1");
		park p = find("truck").GetComponent<park>();
		// enter and exit each call the trigger method on both objects, each given the other's
		// Collider, and then run one frame.
		play("enter truck s1", "enter truck s2", "enter truck standdwn");
		Assert.True(p.leftstand && p.rightstand && p.backstand);
		play("exit truck s1", "exit truck s2", "exit truck standdwn");
		Assert.False(p.leftstand || p.rightstand || p.backstand);
	}

	[Fact]
	public void level_list_slides_and_opens_a_level()
	{
		commands.start("levelSelect 1");
		play("wait 0.1");
		Assert.Equal("open", sprite("01"));
		Assert.Equal("lock", sprite("02"));
		Assert.Equal("lock", sprite("30"));
		Assert.False(find("reverse").activeSelf);
		// wait 2 gives the slide 60 frames; one next is expected to leave levels between -13 and
		// -11 on x.
		play("click next", "wait 2");
		Assert.InRange(find("levels").transform.position.x, -13f, -11f);
		Assert.True(find("reverse").activeSelf && find("next").activeSelf);
		play("click next", "wait 2");
		Assert.False(find("next").activeSelf);
		play("click reverse", "wait 2");
		Assert.True(find("next").activeSelf);
		// The button named 10 is expected to load Truck Parking with the level pref set to 10.
		play("click 10");
		scene("Truck Parking");
		Assert.Equal(10, PlayerPrefs.GetInt("level"));

		commands.start("levelSelect 1");
		PlayerPrefs.SetInt("OpenLevels", 3);
		play("wait 0.1");
		Assert.Equal(new[] { "open", "open", "open", "lock" }, new[] { "01", "02", "03", "04" }.Select(sprite));
	}

	[Fact]
	public void stars_turn_gold_up_to_the_first_level_without()
	{
		commands.start("levelSelect 1");
		// With lvl1 at 3, lvl2 at 1, lvl3 unset and lvl4 at 2, gold is expected on star0 to star3
		// only: level 4's stars stay plain after the gap at level 3.
		PlayerPrefs.SetInt("lvl1", 3);
		PlayerPrefs.SetInt("lvl2", 1);
		PlayerPrefs.SetInt("lvl4", 2);
		play("wait 0.1");
		string[] gold = { "star0", "star1", "star2", "star3" };
		for (int i = 0; i < 12; i++)
			Assert.Equal(gold.Contains("star" + i) ? "goldstar" : "star", sprite("star" + i));
	}

	[Fact]
	public void parking_starts_the_chosen_level()
	{
		commands.start("levelSelect 1");
		play("click 01", "wait 5");
		scene("Truck Parking");
		// Two values are accepted because the click's three frames come on top of the five
		// seconds.
		Assert.Contains(text("timetext"), new[] { "00:34", "00:35" });
		Assert.Equal(new[] { "Level1" }, Host.objects.Where(g => g.name.StartsWith("Level") && g.activeSelf).Select(g => g.name));

		commands.start("levelSelect 1");
		play("click 03");
		// Level 3 moves the truck from the build's start, (180, -1.571215, 190) turned 90°, to its
		// own start, turned 0°.
		Assert.Equal(new Vector3(224.6866f, -1.571215f, 159.8121f), find("truck").transform.position);
		Assert.Equal(new Vector3(0f, 0f, 0f), find("truck").transform.eulerAngles);
	}

	[Fact]
	public void parking_saves_stars_by_time_left_and_goes_on()
	{
		commands.start("levelSelect 1");
		play("click 05");
		Transform truck = find("truck").transform;
		Assert.Equal(new[] { "Level5" }, Host.objects.Where(g => g.name.StartsWith("Level") && g.activeSelf).Select(g => g.name));
		Assert.Equal(60f, park2.chechtime);
		Assert.Equal(new Vector3(223.9118f, -1.571215f, 165.7934f), truck.position);
		Assert.Equal(new Vector3(0f, 35f, 0f), truck.eulerAngles);
		// With 20 of 60 s used, level 5 earns 3 stars and OpenLevels becomes 6.
		play("wait 20", "hit truck p1");
		Assert.True(find("Levelup").activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("lvl5"));
		Assert.Equal(6, PlayerPrefs.GetInt("OpenLevels"));

		// A slower second run of 45 s is expected to leave the saved 3 stars as they are.
		play("click menu", "click 05", "wait 45", "hit truck p1");
		Assert.Equal(3, PlayerPrefs.GetInt("lvl5"));

		play("click next");
		truck = find("truck").transform;
		Assert.True(find("Level6").activeSelf && !find("Level5").activeSelf);
		Assert.Equal(new Vector3(199.5275f, -1.571215f, 165.7934f), truck.position);
		// Moving and turning the truck by hand shows that retey puts it back at level 6's start.
		truck.position = new Vector3(1f, 2f, 3f);
		truck.eulerAngles = new Vector3(0f, 5f, 0f);
		play("wait 1", "click pause", "click retey");
		// The range allows for a frame of the new clock having already run.
		Assert.InRange(park2.time, 59.9f, 60f);
		Assert.Equal(new Vector3(199.5275f, -1.571215f, 165.7934f), truck.position);
		Assert.Equal(new Vector3(0f, 0f, 0f), truck.eulerAngles);
		// Using 45 s on level 6 is expected to give 1 star, and 40 s on level 7 to give 2.
		play("wait 45", "hit truck p1", "click next", "wait 40", "hit truck p1");
		Assert.Equal(1, PlayerPrefs.GetInt("lvl6"));
		Assert.Equal(2, PlayerPrefs.GetInt("lvl7"));
	}

	[Fact]
	public void parking_crash_time_up_pause_and_menu()
	{
		commands.start("levelSelect 1");
		play("click 01", "hit truck obstacle");
		Assert.True(find("Crached").activeSelf && find("retey").activeSelf);
		// With timeScale 0, Time.deltaTime is 0, so nothing timed moves.
		Assert.Equal(0f, Time.timeScale);
		play("click retey", "click pause");
		float left = park2.time;
		play("wait 1");
		Assert.Equal(left, park2.time);
		// Another 41 s after resume is expected to run the clock out and show Timeup.
		play("click resume", "wait 41");
		Assert.True(find("Timeup").activeSelf);
		play("click menu");
		scene("levelSelect 1");
	}

	[Fact]
	public void mode_select()
	{
		// Each pair is a command and the scene it must lead to, each tried from a fresh CarSelect.
		foreach (string[] step in new[] { new[] { "click free", "freemode" }, new[] { "click career", "SelectLevel" }, new[] { "key escape", "mainmenu" } })
		{
			commands.start("CarSelect");
			play(step[0]);
			scene(step[1]);
		}
	}

	[Fact]
	public void scene_cards_open_and_are_bought()
	{
		commands.start("SceneSelect");
		// A click in the first frames after start leaves the scene alone; after a second's wait,
		// the same click opens Level 1.
		play("click 1");
		scene("SceneSelect");
		play("wait 1");
		play("click 1");
		scene("Level 1");

		commands.start("SceneSelect");
		PlayerPrefs.SetInt("TotalCoins", 900);
		// With 900 coins, card 2 stays locked and the total is unchanged; with 3000, buying cards
		// 2 and 3 spends all of it.
		play("wait 1.5", "click 2");
		Assert.True(find("lock2").activeSelf);
		Assert.Equal(900, PlayerPrefs.GetInt("TotalCoins"));
		PlayerPrefs.SetInt("TotalCoins", 3000);
		play("click 2", "click 3");
		Assert.False(find("lock2").activeSelf || find("lock3").activeSelf);
		Assert.Equal(" 0", find("cointext").GetComponent<GUIText>().text);
		play("click 3");
		scene("Level 3");
		Assert.Equal(1, PlayerPrefs.GetInt("scene2"));

		commands.start("SceneSelect");
		play("key escape");
		scene("CarSelect");
	}

	[Fact]
	public void coins_are_picked_up()
	{
		commands.start("freemode");
		PlayerPrefs.SetInt("car", 1);
		PlayerPrefs.SetInt("TotalCoins", 5);
		// The car pref 1 turns car1 on so it can take the coin trigger; one coin adds 1 to
		// TotalCoins and is destroyed at the end of that frame.
		play("wait 0.1", "enter car1 coin1");
		Assert.Equal(6, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(" 6", find("CoinText").GetComponent<GUIText>().text);
		Assert.DoesNotContain(Host.objects, g => g.name == "coin1");
	}

	[Fact]
	public void car_drives_steers_and_reads_touches()
	{
		commands.start("track1");
		// Each axis command runs one frame: Vertical -1 gives the rear wheels -50 torque, and
		// Horizontal 0.5 gives the front wheels a steer of 5.
		play("axis Vertical -1", "axis Horizontal 0.5");
		Assert.Equal(-50f, torque("wheelRR"));
		Assert.Equal(-50f, torque("wheelRL"));
		Assert.Equal(5f, find("wheelFL").GetComponent<WheelCollider>().steerAngle);
		Assert.Equal(5f, find("wheelFR").GetComponent<WheelCollider>().steerAngle);
		// Touching move and back together is expected to print bothh, and the Ended phase in the
		// second frame to clear both touch flags.
		Assert.Contains("bothh", play("touch move back"));
		car c = find("truck").GetComponent<car>();
		Assert.False(c.AisTouch || c.BisTouch);
	}

	[Fact]
	public void car_stops_while_paused_or_won()
	{
		commands.start("track1");
		play("axis Vertical 1");
		Assert.Equal(50f, torque("wheelRR"));
		// Pausing is expected to zero the rear torque without any no-receiver error from
		// SendMessageUpwards.
		string said = play("click pause", "wait 1");
		Assert.Equal(0f, torque("wheelRR"));
		Assert.Equal(0f, torque("wheelRL"));
		Assert.DoesNotContain("no receiver", said);
		play("click resume");
		Assert.Equal(50f, torque("wheelRL"));
		play("hit truck p1", "wait 1");
		Assert.Equal(0f, torque("wheelRR"));
	}

	[Fact]
	public void chosen_car_is_shown()
	{
		// Car 2 shows only car2; car 4 matches none of the three, so all stay off.
		foreach (int chosen in new[] { 2, 4 })
		{
			commands.start("Level 2");
			PlayerPrefs.SetInt("car", chosen);
			play("wait 0.1");
			for (int i = 1; i <= 3; i++)
				Assert.Equal(i == chosen, find("car" + i).activeSelf);
		}
	}

	[Fact]
	public void camera_turns_with_a_drag()
	{
		commands.start("freemode");
		// A drag of 10 in one frame is expected to turn Main Camera 6° about y, checked to 3
		// decimals.
		play("drag 10");
		Assert.Equal(6f, find("Main Camera").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void credits_slide_in_turn_and_close()
	{
		commands.start("credits");
		// Half a second in, cradit is still below 0 and team has not moved.
		play("wait 0.5");
		Assert.True(find("cradit").transform.position.y < 0f);
		Assert.Equal(0f, find("team").transform.position.y);
		play("wait 5");
		Assert.True(find("team").transform.position.y > 7f);
		Assert.True(find("title").transform.position.x > 19f);
		Assert.True(find("names").transform.position.x < -19f);
		commands.start("credits");
		play("click cros");
		scene("MainMenu");
	}

	[Fact]
	public void progress_bar_grays_from_the_end()
	{
		commands.start("Truck Parking");
		PlayerPrefs.SetInt("level", 1);
		// 6.6667 s is 200 frames; with level 1 every segment still has its color: red at 0, yellow
		// at 10, green from 20.
		play("wait 6.6667");
		Assert.Equal(new[] { "red", "yellow", "green", "green" }, new[] { 0, 10, 20, 29 }.Select(i => sprite("segment" + i)));
		// One more frame grays segment29, and 202 frames later segment28 follows, so the bar grays
		// from its end one segment at a time.
		play("wait 0.0333");
		Assert.Equal("gray", sprite("segment29"));
		play("wait 6.7");
		Assert.Equal("green", sprite("segment28"));
		play("wait 0.0333");
		Assert.Equal("gray", sprite("segment28"));
	}
}
