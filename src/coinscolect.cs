/*
 * Keeps a coin total saved under "TotalCoins" in PlayerPrefs and shows it in a GUIText. Each
 * trigger from a "coin"-tagged object adds one and destroys that coin.
 */
using UnityEngine;
	
public class coinscolect : MonoBehaviour
{
	public GUIText CoinText;
	private int Coins;
	
		
	
	
	
void Start ()
	{
		
		Coins = PlayerPrefs.GetInt("TotalCoins");
		CoinText.text = " " + Coins;
	
	}

	// Update is called once per frame
	void Update ()
	{	
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(other.transform.tag == "coin")
		{		Debug.Log("coinss");
			Coins = Coins +1;
			PlayerPrefs.SetInt("TotalCoins",Coins);
		CoinText.text = " " + PlayerPrefs.GetInt("TotalCoins");
			Destroy(other.gameObject);
			
		}	
	}	
}
