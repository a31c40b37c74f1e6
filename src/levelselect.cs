/*
 * Runs level selection. Start marks locked levels, and Update slides the levels panel in
 * fixed-length animations on "next" and "reverse" and hides each arrow once the panel passes an
 * edge. On release over a button named "01" to "10", it stores that number under "level" in
 * PlayerPrefs and loads "Truck Parking".
 */
using UnityEngine;

public class levelselect : MonoBehaviour {
public GameObject levels;

public Sprite loc;

	
private Ray ray;
private RaycastHit hit;
public GameObject next;
public GameObject back;
private bool nextmove = false;
private bool nextfmove = false;
private bool backmove = false;
private bool backfmove = false;
private float checknext;
private float checkback;
public GameObject[] level = new GameObject[30];

void Start () {
	// Starts at 1 so the first level button keeps its sprite; later ones past the count saved in
	// "OpenLevels" get the locked sprite.
	for (int i=1;i<level.Length;i++)
	{
		// GetInt returns 0 when the key is unset, so with no saved progress every button from
		// index 1 is locked; with OpenLevels 3, indices 3 and up are locked.
		if (i>=PlayerPrefs.GetInt("OpenLevels"))
		 level[i].GetComponent<SpriteRenderer>().sprite = loc;
	}
}

void Update () {
	// Arrows hide once the panel passes x -23 or -1, and a finished slide shows the opposite arrow
	// again.
	if (levels.transform.position.x<-23)
	{
		next.SetActive(false);
	}
	if (levels.transform.position.x>-1)
	{
		back.SetActive(false);
	}
	if(nextmove)
		{
			// A slide runs while its timer is at most 1.5 seconds at 7.9 units per second, moving
			// about 11.9 units, and then resets the timer.
			if(checknext<=1.5)
			{
				checknext+=Time.deltaTime;
				levels.transform.Translate (-Time.deltaTime*7.9f,0,0);
			}
			else
			{
				nextmove=false;
				checknext=0;
				back.SetActive(true);
			}
		}
	if(backmove)
		{
			if(checkback<=1.5)
			{
				checkback+=Time.deltaTime;
				levels.transform.Translate (Time.deltaTime*7.9f,0,0);
			}
			else
			{
				backmove=false;
				checkback=0;
				next.SetActive(true);
			}
		}
ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if ( Physics.Raycast(ray,out hit))
		{
		
		if(Input.GetMouseButtonDown(0))
		{
		
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			if(hit.collider.name == "next")
			{
				Debug.Log("next");
				nextmove=true;
			}
			
			if(hit.collider.name == "reverse")
			{
				Debug.Log("back");
				backmove=true;
			}
			
			
			
			
		
		// Each button name maps to its level number, and all of them load the same scene.
		if(hit.collider.name == "01")
		{
			PlayerPrefs.SetInt("level",1);
			Application.LoadLevel ("Truck Parking");
		}
		if(hit.collider.name == "02")
		{
			PlayerPrefs.SetInt("level",2);
			Application.LoadLevel ("Truck Parking");
		}
		if(hit.collider.name == "03")
		{
			PlayerPrefs.SetInt("level",3);
			Application.LoadLevel ("Truck Parking");
		}
		
		if(hit.collider.name == "04")
		{
			PlayerPrefs.SetInt("level",4);
			Application.LoadLevel ("Truck Parking");
		}
		
				if(hit.collider.name == "05")
		{
			PlayerPrefs.SetInt("level",5);
			Application.LoadLevel ("Truck Parking");
		}
		
				if(hit.collider.name == "06")
		{
			PlayerPrefs.SetInt("level",6);
			Application.LoadLevel ("Truck Parking");
		}
		
				if(hit.collider.name == "07")
		{
			PlayerPrefs.SetInt("level",7);
			Application.LoadLevel ("Truck Parking");
		}
		
				if(hit.collider.name == "08")
		{
			PlayerPrefs.SetInt("level",8);
			Application.LoadLevel ("Truck Parking");
		}
		
				if(hit.collider.name == "09")
		{
			PlayerPrefs.SetInt("level",9);
			Application.LoadLevel ("Truck Parking");
		}
		
				if(hit.collider.name == "10")
		{
			PlayerPrefs.SetInt("level",10);
			Application.LoadLevel ("Truck Parking");
		}
		
		}
		}
	
}
}
