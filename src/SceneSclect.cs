/*
 * Scene picker with paid unlocks. For about a second, Update slides Scene1 right, Scene3 left and
 * Scene2 up. Clicks are ignored until Scene2's timer ends and sets sceneok. Scenes 2 and 3 stay
 * locked while their PlayerPrefs flags are 0, which lock2 and lock3 show. Clicking a locked scene
 * buys it from TotalCoins if there are enough.
 */
using UnityEngine;

public class SceneSclect : MonoBehaviour {
  
	public Transform Scene1;
	public Transform Scene2;
	public Transform Scene3;
    
	public float check1;
	public float check2;
	public float check3;
	public GameObject loading;
	public bool check1ok;
	public bool check2ok;
	public bool check3ok;
    private bool sceneok;
    Ray ray;
	RaycastHit hit;
	public GUIText cointext;
	int coins;
	
	public GameObject lock2;
	public GameObject lock3;

	

	
	// Use this for initialization
	void Start () {
		loading.SetActive(false);
		cointext.text = " "	+ PlayerPrefs.GetInt("TotalCoins");
		coins = PlayerPrefs.GetInt("TotalCoins");
	
		
		if(PlayerPrefs.GetInt("scene2")==0){
			lock2.SetActive(true);
		}
		if(PlayerPrefs.GetInt("scene3")==0){
			lock3.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame, so a purchase shows at once.
		cointext.text = " "	+ PlayerPrefs.GetInt("TotalCoins");
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("CarSelect");
		}
		// Each timer runs while it is at most 1 and moves its panel 6.7 units per second, about
		// 6.7 units in total. The last frame can overshoot by one deltaTime.
		if(check1 <= 1) {
			check1 += Time.deltaTime;
			Scene1.Translate(Time.deltaTime*6.7f, 0, 0);
		}
		else{
			check1ok=true;
		}
		if(check3 <= 1) {
			check3 += Time.deltaTime;
			Scene3.Translate(-Time.deltaTime*6.7f, 0, 0);
		}
		else{
			check3ok=true;
		}
		if(check2 <= 1) {
			check2 += Time.deltaTime;
			Scene2.Translate(0, Time.deltaTime*6.7f, 0);
		}
		else{
			sceneok=true;
		}
		
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit)){
			
			if(Input.GetMouseButtonDown(0)){
				if (hit.collider.name=="RaceCar1"){
					
				}
				
			}
			
			if(Input.GetMouseButtonUp(0)){
				if (hit.collider.name =="1" && sceneok==true){
					cointext.gameObject.SetActive(false);
					lock2.SetActive(false);
					lock3.SetActive(false);
					loading.SetActive(true);
					Application.LoadLevel("Level 1");
					
					
				}
				if(hit.collider.name =="2" && sceneok==true){
					coins = PlayerPrefs.GetInt("TotalCoins");
					
					if(lock2.activeSelf==false){
						cointext.gameObject.SetActive(false);
						lock2.SetActive(false);
						lock3.SetActive(false);
						loading.SetActive(true);
						Application.LoadLevel("Level 2");
					
					}else if(coins>=1000){
						PlayerPrefs.SetInt("scene2",1);
						coins = coins -1000;
						PlayerPrefs.SetInt("TotalCoins",coins);
						lock2.SetActive(false);
					}
				}
                if(hit.collider.name =="3" && sceneok==true){
					coins = PlayerPrefs.GetInt("TotalCoins");
					
					if(lock3.activeSelf==false){
						cointext.gameObject.SetActive(false);
						lock2.SetActive(false);
						lock3.SetActive(false);
						loading.SetActive(true);
						Application.LoadLevel("Level 3");
					
					}else if(coins>=2000){
						PlayerPrefs.SetInt("scene3",1);
						coins = coins -2000;
						PlayerPrefs.SetInt("TotalCoins",coins);
						lock3.SetActive(false);
					}
				}

			}
		}
	}
}
