/*
 * Runs one parking level with a countdown in time, shown as mm:ss. The level fails on timeout, on
 * the static timover or cotageremove flags, or on a collision with a "water" object, while
 * touching the object named "p1" wins and raises the saved OpenLevels count. Failing, winning and
 * pausing stop the truck by sending "pausestatus" upward and show the matching panel. Mouse
 * releases over named colliders, raycast through the test camera, handle pause, resume, menu,
 * next, restart and rate. Static fields are shared with other scripts and outlive scene loads.
 */
using UnityEngine;

public class park : MonoBehaviour {
	public Camera test;
	public bool leftstand;
	public bool rightstand;
	public bool backstand;
	public GameObject camera2;
	public GameObject truck;
	private GameObject p1;
	public GameObject Loading;
	public GameObject Menubtn;
	public GameObject Retry;
	public GameObject Resume;
	public GameObject Next;
	public GameObject rate;
	public GameObject Failed;
	public GameObject Levelup;
	public GameObject pausebg;
	public GameObject pausebtn;
	public float	time;
	public GameObject com;
	public static Vector3 truckposition;
	public static Vector3 exeposition;
	public static Vector3 exerotation;
	public static Vector3 truckrotation;
	public static bool timover;
	public static string lodedlevel;
	public static bool cotageremove;
	/// <summary>
	/// curntlevel persists across scene loads and is raised only by the "next" button and
	/// checklevel.
	/// </summary>
	public static int curntlevel=0;
	public TextMesh timetext;
	private bool crash;
	private bool failed;
	public static bool contanerok;
	private bool pauseEnabled = false;
	private Ray ray;
	private RaycastHit hit;
	
	// Use this for initialization
	void Start () {
		timover = false;
		cotageremove=false;
		crash=false;
		Menubtn.SetActive(false);
		Loading.SetActive(false);
		Retry.SetActive(false);
		Next.SetActive(false);
		Failed.SetActive(false);
		Levelup.SetActive(false);
		rate.SetActive(false);
		pausebg.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("escape"))
		{
		Application.LoadLevel ("levelselect");
		}
		
		// Pausing or a crash freezes the countdown. A timeout sets pauseEnabled, so time then
		// stays at or below zero and the failure branch repeats every frame.
		if(!pauseEnabled && !crash)
			time -= Time.deltaTime;
		// For time 75.4, minutes is 1 and seconds is 15, shown as "01:15".
		int minutes		= (int)time / 60;
		int seconds		= (int)time % 60;
		int fraction	= (int)(time * 100) % 100;
		if(time > 0)
			timetext.text	= string.Format ("{0:00}:{1:00}", minutes, seconds);
		else{
				// SendMessageUpwards calls pausestatus on the truck-tagged object and its parents,
				// and RequireReceiver logs an error if none of them has it.
				GameObject.FindWithTag ("truck").SendMessageUpwards("pausestatus", true, SendMessageOptions.RequireReceiver);
				Failed.SetActive(true);
				Menubtn.SetActive(true);
				Retry.SetActive(true);
				pausebtn.SetActive(false);
				pauseEnabled=true;
				failed=true;
			}
		// The text turns red under 10 seconds; next and restart set it back to green.
		if (this.time < 10)
			timetext.color=Color.red;
    
		if(timover){
			 pauseEnabled=true;
			// These sends start at this object rather than the truck-tagged one, so a pausestatus
			// receiver must sit on this object or a parent.
			gameObject.SendMessageUpwards("pausestatus", true, SendMessageOptions.RequireReceiver);
				Failed.SetActive(true);
				Menubtn.SetActive(true);
				pausebtn.SetActive(false);
				Retry.SetActive(true);
				failed=true;
			}
			
			
			
		// cotageremove is set when a huddles object hits a "path" object, and it also sets crash,
		// which freezes the timer. Start clears it, as it does timover.
		if(cotageremove)
		{
			pauseEnabled=true;
			gameObject.SendMessageUpwards("pausestatus", true, SendMessageOptions.RequireReceiver);
				Failed.SetActive(true);
				Menubtn.SetActive(true);
				pausebtn.SetActive(false);
				Retry.SetActive(true);
				crash=true;
				failed=true;
		}	
		
		
		ray = test.ScreenPointToRay(Input.mousePosition);
		if ( Physics.Raycast(ray,out hit))
		{
		
			if(Input.GetMouseButtonDown(0))
			{
		
			}
		
			if(Input.GetMouseButtonUp(0))
			{
				if(hit.collider.name == "pause")
				{
					AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAd();
					pauseEnabled=true;
					pausebg.SetActive(true);
					Resume.SetActive(true);
					Menubtn.SetActive(true);
					Retry.SetActive(true);
					gameObject.SendMessageUpwards("pausestatus", true, SendMessageOptions.RequireReceiver);
					
				}
				if(hit.collider.name == "resume")
				{ 
					pauseEnabled=false;
					pausebg.SetActive(false);
					Resume.SetActive(false);
					Menubtn.SetActive(false);
					Retry.SetActive(false);
					gameObject.SendMessageUpwards("pausestatus", false, SendMessageOptions.RequireReceiver);
					
				}
				if(hit.collider.name == "menu")
				{
					Loading.SetActive(true);
					Application.LoadLevel("menu");
						AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAd();
				}
				
				// Loads the next scene in build order, so the scene order must follow the level
				// order.
				if(hit.collider.name == "next")
				{
					Loading.SetActive(true);
					pauseEnabled=false;
					timetext.color=Color.green;
					cotageremove=false;
					curntlevel++;
					Application.LoadLevel (Application.loadedLevel + 1);
				}
				
				if(hit.collider.name == "restart")
				{
					Loading.SetActive(true);
					// The lines after LoadLevel still run in this frame on the current scene's
					// objects.
					Application.LoadLevel(Application.loadedLevel);
					pauseEnabled=false;
					cotageremove=false;
					AudioListener.volume = 1f;
					Screen.showCursor = true;
					pausebtn.SetActive(true);
					timetext.color=Color.green;
					
					
				}
				
				if(hit.collider.name == "rate")
				{
				Application.OpenURL("market://details?id=com.example.cargoparking");
				}
				
			}
		
		}
	}
	
	/// <summary>
	/// The three stand flags follow whether the triggers named "standdwn", "s1" and "s2" are
	/// currently overlapped.
	/// </summary>
	void  OnTriggerExit ( Collider  coll  ) 
	{
		if(coll.gameObject.name == "standdwn")
		{
			backstand = false;
		}
		if(coll.gameObject.name == "s1")
		{
			leftstand = false;
		}
		if(coll.gameObject.name == "s2")
		{
			rightstand = false;
		}
	}
	
	void  OnTriggerEnter ( Collider  coll  ) 
	{
		if(coll.gameObject.name == "s1")
		{
			leftstand = true;
		}
		if(coll.gameObject.name == "s2")
		{
			rightstand = true;
		}
		if(coll.gameObject.name == "standdwn")
		{
			backstand = true;
		}
	}
	
	void  OnCollisionEnter ( Collision  coll1 ) 
	{
		
		
		
		if(coll1.gameObject.name == "p1" && !failed)
		{
				GameObject.FindWithTag ("truck").SendMessageUpwards("pausestatus", true, SendMessageOptions.RequireReceiver);
				Levelup.SetActive(true);
				Menubtn.SetActive(true);
				Retry.SetActive(true);
				pausebtn.SetActive(false);
				Next.SetActive(true);
				rate.SetActive(true);
				pauseEnabled=true;
				// With curntlevel 2 and OpenLevels 2, OpenLevels becomes 3. It never goes down,
				// and levelselect locks buttons at indices from OpenLevels up.
				if(curntlevel >= PlayerPrefs.GetInt("OpenLevels"))
				     PlayerPrefs.SetInt("OpenLevels",curntlevel+1);
				
		}
		// Water sets crash and failed, so touching "p1" afterwards can't show the win panel.
		if(coll1.gameObject.tag == "water")
		{
			GameObject.FindWithTag ("truck").SendMessageUpwards("pausestatus", true, SendMessageOptions.RequireReceiver);
				Failed.SetActive(true);
				Menubtn.SetActive(true);
				pausebtn.SetActive(false);
				Retry.SetActive(true);
		crash=true;
		failed=true;
		}
	}
	
	
	/// <summary>
	/// Advances curntlevel from 1–9 to the next number and loads the matching scene; 0, 10 or any
	/// other value loads nothing.
	/// </summary>
	void checklevel()
	{
		switch(curntlevel)
		{
			case 1 :
					
					curntlevel=2;
					Application.LoadLevel ("excilater2");
			break;
			
			case 2 :
					
					curntlevel=3;
					Application.LoadLevel ("excilater3");
			break;
			
			case 3 :
					
					curntlevel=4;
					Application.LoadLevel ("excilater4");
			break;
			
			case 4 :
					
					curntlevel=5;
					Application.LoadLevel ("excilater5");
			break;
			
			case 5 :
					
					curntlevel=6;
					Application.LoadLevel ("excilater6");
			break;
			
			case 6 :
					
					curntlevel=7;
					Application.LoadLevel ("excilater7");
			break;
			
			case 7 :
					
					curntlevel=8;
					Application.LoadLevel ("excilater8");
			break;
			
			case 8 :
					
					curntlevel=9;
				Application.LoadLevel ("excilater9");
			break;
			
			case 9 :
					
					curntlevel=10;
					Application.LoadLevel ("excilater10");
			break;
		}
	}
	/// <summary>
	/// Reloads the scene for curntlevel 1 to 10 without changing the number; any other value loads
	/// nothing.
	/// </summary>
	void checkRetry()
	{
		switch(curntlevel)
		{
			case 1 :
					
					
					Application.LoadLevel ("excilater1");
			break;
			
			case 2 :
					
					
					Application.LoadLevel ("excilater2");
			break;
			
			case 3 :
					
					
					Application.LoadLevel ("excilater3");
			break;
			
			case 4 :
					
					
					Application.LoadLevel ("excilater4");
			break;
			
			case 5 :
					
					
					Application.LoadLevel ("excilater5");
			break;
			
			case 6 :
					
					
					Application.LoadLevel ("excilater6");
			break;
			
			case 7 :
					
					
					Application.LoadLevel ("excilater7");
			break;
			
			case 8 :
					
					
				Application.LoadLevel ("excilater8");
			break;
			
			case 9 :
					
					
				Application.LoadLevel ("excilater9");
			break;
			
			case 10 :
					
					
				Application.LoadLevel ("excilater10");
			break;
		}
	}
}
