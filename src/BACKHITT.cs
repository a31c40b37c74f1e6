using UnityEngine;

public class BACKHITT : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Runs on every physics collision; only objects tagged "huddles" pass the test.
	/// </summary>
	void OnCollisionEnter(Collision coll1){
		if(coll1.gameObject.tag=="huddles"){
			
		}
	}
}
