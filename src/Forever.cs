/*
 * Keeps one instance of this object alive across scene loads, and each frame moves it to the main
 * camera on scenes 0 and 1, otherwise to the camera tagged testCamera.
 */
using UnityEngine;

public class Forever : MonoBehaviour {

	public static Forever newf;

	void Awake(){

		if(newf){
			Destroy(gameObject);

		}else{
			newf=this;
			DontDestroyOnLoad(transform.gameObject);
		}
	}
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if(Application.loadedLevel<=1){
			transform.position=GameObject.FindWithTag("MainCamera").transform.position;
		}else{
			transform.position=GameObject.FindWithTag("testCamera").transform.position;
		}
	}
}
