/*
 * Mode chooser: releasing the mouse over the collider named free loads freemode, and over career
 * loads SelectLevel, each after showing the loading object; Escape returns to mainmenu.
 */
using UnityEngine;

public class ScenSelect : MonoBehaviour {
	public GameObject loading;
	Ray ray;
	RaycastHit hit;
	// Use this for initialization
	void Start () {
		
		// Hidden at start so it appears only once a choice is made.
		loading.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("mainmenu");
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit)){
			
			if(Input.GetMouseButtonDown(0)){
				
			}
			
			if(Input.GetMouseButtonUp(0)){
				if(hit.collider.name=="free"){
					loading.SetActive(true);
					Application.LoadLevel("freemode");
				}
				if(hit.collider.name=="career"){
					loading.SetActive(true);
					Application.LoadLevel("SelectLevel");
				}

			}
		}
	
	}
}
