using UnityEngine;

public class carActive : MonoBehaviour {
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	// Use this for initialization
	void Start () {
		// Exactly one car is shown only when "car" holds 1, 2 or 3; an unset key reads 0 and
		// leaves all three hidden.
		if(PlayerPrefs.GetInt("car")==1)
		{
			car1.SetActive(true);
		}
	if(PlayerPrefs.GetInt("car")==2)
		{
			car2.SetActive(true);
		}
	if(PlayerPrefs.GetInt("car")==3)
		{
			car3.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
