/*
 * Runs one scene's level flow. checklevel loads a level's settings into static fields and toggles
 * that level's object. Update counts the level timer down and answers clicks on named colliders
 * through a camera raycast. OnCollisionEnter ends the level on a win or a crash. Outcome panels
 * freeze play by setting Time.timeScale to 0 and telling the object tagged "truck" to pause
 * through SendMessageUpwards("pausestatus", ...), and the buttons undo that. Progress persists in
 * PlayerPrefs: "OpenLevels" holds the highest unlocked level, and each level has its own key for
 * its star count.
 */
using UnityEngine;

public class park2 : MonoBehaviour
{
	/// <summary>
	/// Camera whose screen-point ray picks the clicked button collider in Update.
	/// </summary>
	public Camera test;

	public GameObject Scenebg;

	public GameObject Menubtn;

	public GameObject Retry;

	public GameObject Resume;

	public GameObject Next;

	public GameObject Crached;

	public GameObject Levelup;

	public GameObject Timeup;

	public GameObject pause;

	public GameObject pausebtn;

	/// <summary>
	/// Moved to each level's start pose by checklevel, and back to it on retry.
	/// </summary>
	public GameObject truck;

	/// <summary>
	/// Level1 to Level20 are toggled by checklevel: each case deactivates the previous level's
	/// object and activates its own, leaving the others as the scene has them.
	/// </summary>
	public GameObject Level1;

	public GameObject Level2;

	public GameObject Level3;

	public GameObject Level4;

	public GameObject Level5;

	public GameObject Level6;

	public GameObject Level7;

	public GameObject Level8;

	public GameObject Level9;

	public GameObject Level10;

	public GameObject Level11;

	public GameObject Level12;

	public GameObject Level13;

	public GameObject Level14;

	public GameObject Level15;

	public GameObject Level16;

	public GameObject Level17;

	public GameObject Level18;

	public GameObject Level19;

	public GameObject Level20;

	/// <summary>
	/// Its rotation is reset to identity on next and on retry.
	/// </summary>
	public GameObject com;

	/// <summary>
	/// Number of the level in play once checklevel has run, counting from 1; static fields outlive
	/// scene loads, so these values persist across LoadLevel.
	/// </summary>
	public static int curntlevel;

	/// <summary>
	/// Start pose that retry restores; case 0 copies it from the truck as placed in the scene, and
	/// the other cases set it to fixed values.
	/// </summary>
	public static Vector3 truckposition;

	public static Vector3 truckrotation;

	/// <summary>
	/// Full time of the current level; retry copies it back into time.
	/// </summary>
	public static float chechtime;

	/// <summary>
	/// Seconds left, counted down in Update; checkstars divides it by retime.
	/// </summary>
	public static float time;

	/// <summary>
	/// Holds the same value as chechtime in every case; it is read only as the denominator in
	/// checkstars.
	/// </summary>
	public static float retime;

	/// <summary>
	/// PlayerPrefs key, "lvl1" to "lvl21", under which checkstars stores the best star count.
	/// </summary>
	public static string lodedlevel;

	/// <summary>
	/// Shows time as mm:ss; it turns green after next or retry and red under 10 seconds.
	/// </summary>
	public TextMesh timetext;

	private bool contanerok;

	private bool pauseEnabled;

	private Ray ray;

	private RaycastHit hit;

	/// <summary>
	/// Runs for each physics contact with this object; the two checks are independent, so an object
	/// named "p1" and tagged "huddles" would trigger both panels.
	/// </summary>
	private void OnCollisionEnter(Collision coll1)
	{
		// Touching the object named "p1" completes the level, and stars are scored from the time
		// left at the moment of contact.
		if (coll1.gameObject.name == "p1")
		{
			GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
			this.Scenebg.SetActive(true);
			this.Levelup.SetActive(true);
			this.Menubtn.SetActive(true);
			this.Next.SetActive(true);
			this.pausebtn.SetActive(false);
			// A time scale of 0 makes Time.deltaTime 0, which stops the countdown in Update while
			// the panel is up; Update still runs, so clicks keep working.
			Time.timeScale = 0f;
			this.checkstars();
			// Unlocks the next level only when this one is the highest unlocked: finishing level 3
			// with OpenLevels 3 stores 4, while OpenLevels 5 stays 5.
			if (park2.curntlevel >= PlayerPrefs.GetInt("OpenLevels"))
			{
				PlayerPrefs.SetInt("OpenLevels", park2.curntlevel + 1);
			}
		}
		// Hitting anything tagged "huddles" is a crash: only retry and menu are offered, and no
		// stars are saved.
		if (coll1.gameObject.tag == "huddles")
		{
			GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
			this.Scenebg.SetActive(true);
			this.Crached.SetActive(true);
			this.Menubtn.SetActive(true);
			this.pausebtn.SetActive(false);
			this.Retry.SetActive(true);
			Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// Trigger contacts have no effect.
	/// </summary>
	private void OnTriggerEnter(Collider coll)
	{
	}

	private void OnTriggerExit(Collider coll)
	{
	}

	/// <summary>
	/// Hides every outcome panel; Resume and pausebtn keep their scene state here.
	/// </summary>
	private void Start()
	{
		this.contanerok = false;
		this.Scenebg.SetActive(false);
		this.Menubtn.SetActive(false);
		this.Retry.SetActive(false);
		this.Next.SetActive(false);
		this.Crached.SetActive(false);
		this.Levelup.SetActive(false);
		this.Timeup.SetActive(false);
		this.pause.SetActive(false);
		// Sets up the level chosen in levelSelect 1, stored under "level".
		park2.curntlevel = PlayerPrefs.GetInt("level") - 1;
		// Start runs before the first Update, so the countdown begins from the chosen level's
		// time.
		this.checklevel();
	}

	private void Update()
	{
		// Decreases every frame, including after reaching zero; it stops only while Time.timeScale
		// is 0.
		park2.time = park2.time - Time.deltaTime;
		// Truncating casts split out whole seconds: 75.6 s becomes 75, which is 1 minute and 15
		// seconds, shown as 01:15.
		int minutes = (int)park2.time / 60;
		int seconds = (int)park2.time % 60;
		if (park2.time > 0f)
		{
			this.timetext.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		}
		else
		{
			// When time runs out, the time-up panel is re-shown and the truck re-paused on every
			// frame; the time scale is not changed here, so time keeps falling below zero and the
			// text keeps its last value.
			GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
			this.Scenebg.SetActive(true);
			this.Timeup.SetActive(true);
			this.Menubtn.SetActive(true);
			this.Retry.SetActive(true);
		}
		// Also true once time is negative.
		if (park2.time < 10f)
		{
			this.timetext.color = Color.red;
		}
		// A button acts only if the ray from the mouse hits its collider in the same frame the
		// left button is released; the collider's name picks the action.
		this.ray = this.test.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(this.ray, out this.hit))
		{
			if (Input.GetMouseButtonUp(0))
			{
				if (this.hit.collider.name == "pause")
				{
					// Pause mutes all audio through the global listener volume as well as freezing
					// time.
					this.pauseEnabled = true;
					AudioListener.volume = 0f;
					Time.timeScale = 0f;
					Screen.showCursor = true;
					this.Scenebg.SetActive(true);
					this.pause.SetActive(true);
					this.Resume.SetActive(true);
					this.Retry.SetActive(true);
					GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", true);
				}
				if (this.hit.collider.name == "resume")
				{
					// Resume undoes each pause change and tells the truck to unpause.
					Debug.Log("resume");
					this.pauseEnabled = false;
					Time.timeScale = 1f;
					AudioListener.volume = 1f;
					Screen.showCursor = true;
					this.Scenebg.SetActive(false);
					this.pause.SetActive(false);
					this.Resume.SetActive(false);
					this.Retry.SetActive(false);
					GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", false);
				}
				if (this.hit.collider.name == "menu")
				{
					// Time.timeScale is global, so it is reset to 1 here, or the loaded scene
					// would start frozen.
					Application.LoadLevel("levelSelect 1");
					Time.timeScale = 1f;
				}
				if (this.hit.collider.name == "next")
				{
					// Next is shown only after a win, when curntlevel is the level just finished,
					// so checklevel sets up the following one; after level 4 it loads level 5 with
					// 60 s.
					GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", false);
					this.Scenebg.SetActive(false);
					this.Crached.SetActive(false);
					this.Menubtn.SetActive(false);
					this.Retry.SetActive(false);
					this.Levelup.SetActive(false);
					this.pausebtn.SetActive(true);
					this.Timeup.SetActive(false);
					this.Next.SetActive(false);
					Time.timeScale = 1f;
					this.com.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
					this.timetext.color = Color.green;
					this.checklevel();
				}
				if (this.hit.collider.name == "retey")
				{
					// Retry replays the same level without calling checklevel: it restores the
					// full time from chechtime and puts the truck back at the stored start pose,
					// while the level object stays active.
					GameObject.FindWithTag("truck").SendMessageUpwards("pausestatus", false);
					this.Scenebg.SetActive(false);
					this.pauseEnabled = false;
					Time.timeScale = 1f;
					AudioListener.volume = 1f;
					Screen.showCursor = true;
					this.Crached.SetActive(false);
					this.Menubtn.SetActive(false);
					this.Retry.SetActive(false);
					this.Levelup.SetActive(false);
					this.Timeup.SetActive(false);
					this.pause.SetActive(false);
					this.Resume.SetActive(false);
					this.Next.SetActive(false);
					this.pausebtn.SetActive(true);
					this.timetext.color = Color.green;
					park2.time = park2.chechtime;
					Time.timeScale = 1f;
					print(" time " + park2.time);
					print("  check time " + park2.chechtime);
					this.com.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
					this.truck.transform.position = park2.truckposition;
					this.truck.transform.eulerAngles = park2.truckrotation;
				}
			}
		}
	}

	/// <summary>
	/// Advances from curntlevel n to level n+1. Case n moves the truck to that level's start pose
	/// and saves it as the retry pose. It sets curntlevel to n+1, sets time, retime and chechtime
	/// to the level's limit, names its star key and swaps the level objects. Values outside 0 to 20
	/// leave everything unchanged.
	/// </summary>
	private void checklevel()
	{
		switch (park2.curntlevel)
		{
			case 0:
			{
				// Level 1 keeps the truck where the scene placed it and records that as the retry
				// pose; no previous level object is turned off.
				park2.truckposition = this.truck.transform.position;
				park2.truckrotation = this.truck.transform.eulerAngles;
				park2.curntlevel = 1;
				park2.time = 40f;
				park2.retime = 40f;
				park2.chechtime = 40f;
				park2.lodedlevel = "lvl1";
				// Fog is a global render setting, so every case sets it rather than inheriting the
				// previous level's choice; it is on for levels 6, 10, 14, 15, 19 and 20.
				RenderSettings.fog = false;
				this.Level1.SetActive(true);
				return;
			}
			case 1:
			{
				// The truck and the stored retry pose get separate copies of the same literal, so
				// both must change together.
				this.truck.transform.position = new Vector3(197.7168f, -1.571215f, 188.0988f);
				park2.truckposition = new Vector3(197.7168f, -1.571215f, 188.0988f);
				this.truck.transform.eulerAngles = new Vector3(0f, 90f, 0f);
				park2.truckrotation = new Vector3(0f, 90f, 0f);
				park2.curntlevel = 2;
				park2.time = 40f;
				park2.retime = 40f;
				park2.chechtime = 40f;
				park2.lodedlevel = "lvl2";
				RenderSettings.fog = false;
				this.Level1.SetActive(false);
				this.Level2.SetActive(true);
				return;
			}
			case 2:
			{
				this.truck.transform.position = new Vector3(224.6866f, -1.571215f, 159.8121f);
				park2.truckposition = new Vector3(224.6866f, -1.571215f, 159.8121f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 3;
				park2.retime = 50f;
				park2.time = 50f;
				park2.chechtime = 50f;
				park2.lodedlevel = "lvl3";
				RenderSettings.fog = false;
				this.Level2.SetActive(false);
				this.Level3.SetActive(true);
				return;
			}
			case 3:
			{
				this.truck.transform.position = new Vector3(248.4891f, -1.571215f, 186.5727f);
				park2.truckposition = new Vector3(248.4891f, -1.571215f, 186.5727f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 4;
				park2.retime = 50f;
				park2.time = 50f;
				park2.chechtime = 50f;
				park2.lodedlevel = "lvl4";
				RenderSettings.fog = false;
				this.Level4.SetActive(true);
				this.Level3.SetActive(false);
				return;
			}
			case 4:
			{
				this.truck.transform.position = new Vector3(223.9118f, -1.571215f, 165.7934f);
				park2.truckposition = new Vector3(223.9118f, -1.571215f, 165.7934f);
				this.truck.transform.eulerAngles = new Vector3(0f, 35f, 0f);
				park2.truckrotation = new Vector3(0f, 35f, 0f);
				park2.curntlevel = 5;
				park2.retime = 60f;
				park2.time = 60f;
				park2.chechtime = 60f;
				park2.lodedlevel = "lvl5";
				RenderSettings.fog = false;
				this.Level5.SetActive(true);
				this.Level4.SetActive(false);
				return;
			}
			case 5:
			{
				this.truck.transform.position = new Vector3(199.5275f, -1.571215f, 165.7934f);
				park2.truckposition = new Vector3(199.5275f, -1.571215f, 165.7934f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 6;
				park2.retime = 60f;
				park2.time = 60f;
				park2.chechtime = 60f;
				park2.lodedlevel = "lvl6";
				RenderSettings.fog = true;
				this.Level6.SetActive(true);
				this.Level5.SetActive(false);
				return;
			}
			case 6:
			{
				this.truck.transform.position = new Vector3(218.2643f, -1.571215f, 127.7203f);
				park2.truckposition = new Vector3(218.2643f, -1.571215f, 127.7203f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 7;
				park2.retime = 80f;
				park2.time = 80f;
				park2.chechtime = 80f;
				park2.lodedlevel = "lvl7";
				RenderSettings.fog = false;
				this.Level7.SetActive(true);
				this.Level6.SetActive(false);
				return;
			}
			case 7:
			{
				this.truck.transform.position = new Vector3(221.8325f, -1.571215f, 153.4403f);
				park2.truckposition = new Vector3(221.8325f, -1.571215f, 153.4403f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 8;
				park2.retime = 140f;
				park2.chechtime = 140f;
				park2.time = 140f;
				park2.lodedlevel = "lvl8";
				RenderSettings.fog = false;
				this.Level8.SetActive(true);
				this.Level7.SetActive(false);
				return;
			}
			case 8:
			{
				this.truck.transform.position = new Vector3(217.6159f, -1.571215f, 319.872f);
				park2.truckposition = new Vector3(217.6159f, -1.571215f, 319.872f);
				this.truck.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				park2.truckrotation = new Vector3(0f, 180f, 0f);
				park2.curntlevel = 9;
				park2.retime = 140f;
				park2.chechtime = 140f;
				park2.time = 140f;
				park2.lodedlevel = "lvl9";
				RenderSettings.fog = false;
				this.Level9.SetActive(true);
				this.Level8.SetActive(false);
				return;
			}
			case 9:
			{
				this.truck.transform.position = new Vector3(184.1728f, -1.571215f, 305.4101f);
				park2.truckposition = new Vector3(184.1728f, -1.571215f, 305.4101f);
				this.truck.transform.eulerAngles = new Vector3(0f, 90f, 0f);
				park2.truckrotation = new Vector3(0f, 90f, 0f);
				park2.curntlevel = 10;
				park2.retime = 140f;
				park2.chechtime = 140f;
				park2.time = 140f;
				park2.lodedlevel = "lvl10";
				RenderSettings.fog = true;
				this.Level10.SetActive(true);
				this.Level9.SetActive(false);
				return;
			}
			case 10:
			{
				this.truck.transform.position = new Vector3(864.9086f, -1.571215f, 972.6664f);
				park2.truckposition = new Vector3(864.9086f, -1.571215f, 972.6664f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 11;
				park2.retime = 50f;
				park2.chechtime = 50f;
				park2.time = 50f;
				park2.lodedlevel = "lvl11";
				RenderSettings.fog = false;
				this.Level10.SetActive(false);
				this.Level11.SetActive(true);
				return;
			}
			case 11:
			{
				this.truck.transform.position = new Vector3(864.9086f, -1.571215f, 972.6664f);
				park2.truckposition = new Vector3(864.9086f, -1.571215f, 972.6664f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 12;
				park2.retime = 70f;
				park2.chechtime = 70f;
				park2.time = 70f;
				park2.lodedlevel = "lvl12";
				RenderSettings.fog = false;
				this.Level11.SetActive(false);
				this.Level12.SetActive(true);
				return;
			}
			case 12:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 974.0737f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 974.0737f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 13;
				park2.retime = 120f;
				park2.chechtime = 120f;
				park2.time = 120f;
				park2.lodedlevel = "lvl13";
				RenderSettings.fog = false;
				this.Level12.SetActive(false);
				this.Level13.SetActive(true);
				return;
			}
			case 13:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 974.0737f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 974.0737f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 14;
				park2.retime = 160f;
				park2.chechtime = 160f;
				park2.time = 160f;
				park2.lodedlevel = "lvl14";
				RenderSettings.fog = true;
				this.Level13.SetActive(false);
				this.Level14.SetActive(true);
				return;
			}
			case 14:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 974.0737f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 974.0737f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 15;
				park2.retime = 160f;
				park2.chechtime = 160f;
				park2.time = 160f;
				park2.lodedlevel = "lvl15";
				RenderSettings.fog = true;
				this.Level14.SetActive(false);
				this.Level15.SetActive(true);
				return;
			}
			case 15:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 974.0737f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 974.0737f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 16;
				park2.retime = 160f;
				park2.chechtime = 160f;
				park2.time = 160f;
				park2.lodedlevel = "lvl16";
				RenderSettings.fog = false;
				this.Level15.SetActive(false);
				this.Level16.SetActive(true);
				return;
			}
			case 16:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 974.0737f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 974.0737f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 17;
				park2.retime = 160f;
				park2.chechtime = 160f;
				park2.time = 160f;
				park2.lodedlevel = "lvl17";
				RenderSettings.fog = false;
				this.Level16.SetActive(false);
				this.Level17.SetActive(true);
				return;
			}
			case 17:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 974.0737f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 974.0737f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 18;
				park2.retime = 170f;
				park2.chechtime = 170f;
				park2.time = 170f;
				park2.lodedlevel = "lvl18";
				RenderSettings.fog = false;
				this.Level17.SetActive(false);
				this.Level18.SetActive(true);
				return;
			}
			case 18:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 961.3733f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 961.3733f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 19;
				park2.retime = 190f;
				park2.chechtime = 190f;
				park2.time = 190f;
				park2.lodedlevel = "lvl19";
				RenderSettings.fog = true;
				this.Level18.SetActive(false);
				this.Level19.SetActive(true);
				return;
			}
			case 19:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 961.3733f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 961.3733f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				park2.curntlevel = 20;
				park2.retime = 210f;
				park2.chechtime = 210f;
				park2.time = 210f;
				park2.lodedlevel = "lvl20";
				RenderSettings.fog = true;
				this.Level19.SetActive(false);
				this.Level20.SetActive(true);
				return;
			}
			case 20:
			{
				this.truck.transform.position = new Vector3(868.2099f, -1.571215f, 961.3733f);
				park2.truckposition = new Vector3(868.2099f, -1.571215f, 961.3733f);
				this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				park2.truckrotation = new Vector3(0f, 0f, 0f);
				// Level 21 has no level object: this case only turns off Level20, yet it still
				// sets the time and the star key "lvl21".
				park2.curntlevel = 21;
				park2.retime = 220f;
				park2.chechtime = 220f;
				park2.time = 220f;
				park2.lodedlevel = "lvl21";
				RenderSettings.fog = false;
				this.Level20.SetActive(false);
				return;
			}
			// Any other value, such as a negative one, returns without touching the truck or the
			// statics.
			default:
			{
				return;
			}
		}
	}

	/// <summary>
	/// Stars depend on the share of time left, e.g. 30 s of 50 is 60% for 3 stars, 20 s is 40% for
	/// 2, anything under 30% gives 1. Only a higher count is saved.
	/// </summary>
	private void checkstars()
	{
		int stars;
		// The cast truncates: 29.9 s of 50 gives 59.8, so 59, which is 2 stars; time at or below
		// zero gives 1 star.
		int percent = (int)(park2.time / park2.retime * 100f);
		print(" mas " + percent);
		if (percent >= 60)
		{
			stars = 3;
		}
		else if (percent >= 30)
		{
			stars = 2;
		}
		else
		{
			stars = 1;
		}
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so the first completion of a
		// level always stores its stars.
		if (PlayerPrefs.GetInt(park2.lodedlevel) < stars)
		{
			PlayerPrefs.SetInt(park2.lodedlevel, stars);
			print(" m " + stars);
		}
	}
}
