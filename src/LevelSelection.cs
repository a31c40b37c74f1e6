/*
 * Runs the level-select screen. On start it plays the click clip, collects the children of levels
 * in order, and unlocks as many as the saved OpenLevels count allows. Each frame it casts a ray
 * from the mouse. When the button is released over a level button, it stores that level's number
 * in park.curntlevel, shows the loading object and loads the matching track scene. Escape and the
 * back button return to menu. Most of these scene changes also call AdController.
 */
using UnityEngine;
using ChartboostSDK;

public class LevelSelection : MonoBehaviour {

	public GameObject levels;
	public GameObject levelback;
	public GameObject st;
	
	public GameObject[] level = null;
	public GameObject loading;
	public Sprite loc;
	
	public GameObject next;
	public GameObject back;
	
	Ray ray;
	RaycastHit hit;
	
	bool nextmove;
	bool nextfmove;
	
	bool backmove;
	bool backfmove;
	
	bool move;
	
	float checknext;
	float checkback;
	
	int openLevels;

	public AudioClip clickSound;

	void Start () { 
		// The AudioSource is created at runtime, so its rolloff and clip are set here before it
		// plays.
		gameObject.AddComponent<AudioSource>();
		gameObject.GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
		gameObject.GetComponent<AudioSource>().clip = clickSound;
		audio.Play();	
		loading.SetActive(false);	
		// Child order defines level order: child index i stands for level i+1.
		level = new GameObject[levels.transform.childCount];//create array elements
		
		for(int i=0;i<levels.transform.childCount;i++){
			
			level[i] = levels.transform.GetChild(i).gameObject;//assign gameobj
		}
		
		
		// GetInt returns 0 for a missing key, so a first run still opens level 1.
		if(PlayerPrefs.GetInt("OpenLevels")==0){
			openLevels = 1;
		}else{
			openLevels = PlayerPrefs.GetInt("OpenLevels");
		}
		
		
		// For each index below openLevels, the sprite is hidden and the collider is switched on so
		// the ray can hit it; for example, OpenLevels 4 enables children 0 to 3. Later children
		// keep whatever state the scene gave them.
		for(int i = 0;i < levels.transform.childCount; i++){//checking level made availiable
			
			if(i<openLevels){
				level[i].GetComponent<SpriteRenderer>().enabled = false;
				level[i].GetComponent<BoxCollider>().enabled = true;
				
			}else{
				Debug.Log ("Nothing");
			}
			
		}
	}
	
	void Update () {
		// Escape is checked before the ray, so it works even when the pointer is over nothing.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("menu");
			
			AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
			AdController.loadAd();
		}
		
		
		// Physics.Raycast only reports enabled colliders, so a button whose collider Start
		// switched on becomes clickable.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit)){
			
			if(Input.GetMouseButtonDown(0)){
			
			}

			// A choice is taken on release, not on press, and is matched by the collider's name:
			// names 1 to 15 set park.curntlevel to that number and load the trackN scene with the
			// same number.
			if(Input.GetMouseButtonUp(0)){
				if(hit.collider.name=="1"){
					park.curntlevel = 1;
					loading.SetActive(true);
					Application.LoadLevel("track1");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="2"){
					park.curntlevel = 2;
					loading.SetActive(true);
					Application.LoadLevel("track2");

					  AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="3"){
					park.curntlevel = 3;
					loading.SetActive(true);
					Application.LoadLevel("track3");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="4"){
					park.curntlevel = 4;
					loading.SetActive(true);
					Application.LoadLevel("track4");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="5"){
					park.curntlevel = 5;
					loading.SetActive(true);
					Application.LoadLevel("track5");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="6"){
					park.curntlevel = 6;
					loading.SetActive(true);
					Application.LoadLevel("track6");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="7"){
					park.curntlevel = 7;
					loading.SetActive(true);
					Application.LoadLevel("track7");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="8"){
					park.curntlevel = 8;
					loading.SetActive(true);
					Application.LoadLevel("track8");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="9"){
					park.curntlevel = 9;
					loading.SetActive(true);
					Application.LoadLevel("track9");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="10"){
					park.curntlevel = 10;
					loading.SetActive(true);
					Application.LoadLevel("track10");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="11"){
					park.curntlevel = 11;
					loading.SetActive(true);
					Application.LoadLevel("track11");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="12"){
					park.curntlevel = 12;
					loading.SetActive(true);
					Application.LoadLevel("track12");
				}
				if(hit.collider.name=="13"){
					park.curntlevel = 13;
					loading.SetActive(true);
					Application.LoadLevel("track13");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="14"){
					park.curntlevel = 14;
					loading.SetActive(true);
					Application.LoadLevel("track14");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
				if(hit.collider.name=="15"){
					park.curntlevel = 15;
					loading.SetActive(true);
					Application.LoadLevel("track15");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}



				// The back button loads menu like Escape does, but shows the loading object first.
				if(hit.collider.name=="back"){
					loading.SetActive(true);
					Application.LoadLevel("menu");

					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
				}
			}
		}
	

	}
	}
