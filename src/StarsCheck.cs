/*
 * Reads saved ratings from lvl1, lvl2 and so on; a rating of 1 to 3 turns that many of the level's
 * three consecutive stars gold, starting at index lev.
 */
using UnityEngine;

public class StarsCheck : MonoBehaviour {

	public GameObject[] stars;
	public GameObject st;
	public Sprite goldstar;
	public int lev;
	public string l = "lvl";
	public int k = -1;

	void Start () {
	
		stars = new GameObject[st.transform.childCount];//create array elements
		
		for(int i=0;i<st.transform.childCount;i++){
			
			stars[i] = st.transform.GetChild(i).gameObject;//assign gameobj
			
			
		}


		int j=1;
		// k starts at -1 so the loop runs at least once. It ends after a key reads 0, which is
		// what a missing key returns. For example, lvl1=2 with lev 0 turns stars 0 and 1 gold, and
		// lev becomes 3.
		while(k!=0){
			l=l+j;
			k=PlayerPrefs.GetInt(l);
			
			if(k==3){
				stars[lev].GetComponent<SpriteRenderer>().sprite=goldstar;
				stars[lev+1].GetComponent<SpriteRenderer>().sprite=goldstar;
				stars[lev+2].GetComponent<SpriteRenderer>().sprite=goldstar;
				
			}else if(k==2){
				stars[lev].GetComponent<SpriteRenderer>().sprite=goldstar;
				stars[lev+1].GetComponent<SpriteRenderer>().sprite=goldstar;
				
			}else if(k==1){
				stars[lev].GetComponent<SpriteRenderer>().sprite=goldstar;
				
			}
			lev=lev+3;
			l= "lvl";
			j = j+1;
		}

	

	

	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
