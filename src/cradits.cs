/*
 * Plays the credits in four chained stages. Each stage moves its transform while its check timer
 * is at or under a limit, then sets its ok flag, which starts the next stage. Releasing the mouse
 * over the collider named "cros" loads MainMenu.
 */
using UnityEngine;

public class cradits : MonoBehaviour {
	public Transform cradit;
	public float checkcradit;
	public bool craditsok;
	public Transform team;
	public float checkteam;
	public bool teamok;
	public Transform title;
	public float checktitle;
	public bool titleok;
	public Transform names;
	public float checknames;
	public bool namesok;
	private Ray ray;
	private RaycastHit hit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// At 6 units per second for about 0.97 seconds, the credit moves down roughly 5.8 units.
		if(checkcradit <=0.97)
		{
			checkcradit+=Time.deltaTime;
			cradit.Translate(0,-Time.deltaTime*6,0);
		}
		else
		{
			craditsok=true;
		}
		
		
		if(craditsok)
		{
		 if(checkteam <=0.9)
			{
				checkteam+=Time.deltaTime;
				team.Translate(0,Time.deltaTime*8.3f,0);
			}
		 else	
			{
				teamok=true;
			}
		}
		if(teamok)
		{
		// Title and names each move 16 units per second for about 1.2 seconds, about 19 units, in
		// opposite directions.
		if(checktitle <=1.2)
			{
				checktitle += Time.deltaTime;
				title.Translate(Time.deltaTime*16,0,0);
			}
		 else
			 {
				titleok=true;
			 }		
		}

		if(titleok)
		{
			if(checknames <=1.2)
			{
				checknames +=Time.deltaTime;
				names.Translate(-Time.deltaTime*16,0,0);
			}
			else
			{
				namesok=true;
			}
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if ( Physics.Raycast(ray,out hit))
		{
		
			if(Input.GetMouseButtonUp(0))
			{
		if(hit.collider.name == "cros")
		{
			
			Application.LoadLevel ("MainMenu");
		}
			}
		}
		
}
		
}
