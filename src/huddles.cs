using UnityEngine;

public class huddles : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision coll1) {
		// Touching the "path" tag sets a static flag that park reads every frame to fail the
		// level.
		if(coll1.gameObject.tag == "path")
		{
			print("back");
		park.cotageremove=true; 
		}
		}
}
