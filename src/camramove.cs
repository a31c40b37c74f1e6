using UnityEngine;

public class camramove : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount >0 )
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Vector2 firstDelta = Input.GetTouch(0).deltaPosition;
				// Only the first touch steers, and only its horizontal drag; each pixel of drag
				// turns the camera 0.6 degrees about the vertical axis.
				transform.Rotate(0, firstDelta.x  * 0.6f, 0);
            }
            
		}
	}
}
