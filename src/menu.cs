/*
 * Runs the main menu. Start hides the loading panel, then adds and plays an AudioSource. Update
 * loads an ad on escape and, from a mouse raycast, plays a click sound on press and acts on
 * release by collider name: "play" opens levelselect, "yes" and "exit" quit, "no" hides the exit
 * dialog, and "more" shows a more-apps page. The end flag blocks play, more and exit while it is
 * true.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	public GameObject loading;
private bool sceneok ;
	public GameObject Exit;
	public GameObject Yes;
	public GameObject No;
		private Ray ray;
	private RaycastHit hit;
	private bool end = false;
	public AudioClip clickSound;
	// Use this for initialization
	void Start () {
		
		loading.SetActive(false);
		gameObject.AddComponent<AudioSource>();
		gameObject.GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
		// audio is the component property for the AudioSource added two lines above.
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown("escape"))
		{
		AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAd();
	
		}
		
	ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	if ( Physics.Raycast(ray,out hit))
		{
		
		if(Input.GetMouseButtonDown(0))
		{
			// The raycast only enters here on a hit, so the collider is not null; "play" gets its
			// click sound below instead.
			if (hit.collider != null && hit.collider.name != "play")
			{
				audio.PlayOneShot(clickSound);
			}
			if(hit.collider.name == "play")
			{
				
				Debug.LogError("scene1  down");
				audio.PlayOneShot(clickSound);
			
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			// The ad calls after LoadLevel still run in this frame.
			if(hit.collider.name == "play" && !end)
			{
				audio.PlayOneShot(clickSound);
				loading.SetActive(true);
				Application.LoadLevel ("levelselect");
					AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAd();
				
			}
			// Inside this block the repeated GetMouseButtonUp test is already true, so only the
			// collider name decides.
			if (Input.GetMouseButtonUp(0) && hit.collider.name=="yes")
				{
					Application.Quit();
				}
				if (Input.GetMouseButtonUp(0) && hit.collider.name=="no")
				{
					Exit.SetActive(false);
					Yes.SetActive(false);
					No.SetActive(false);
					end=false;
						AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
			AdController.loadAd();
				}
				if (Input.GetMouseButtonUp(0) && hit.collider.name=="more")
				{
					
	audio.PlayOneShot(clickSound);				
				if(!end)
				{
            				ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
            				// Cache more apps
            				ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
					}
				}
			
				if(Input.GetMouseButtonUp(0) && hit.collider.name == "exit" && !end)
				{
				Application.Quit();	
				
				}
		}
		}
}	

	
}
