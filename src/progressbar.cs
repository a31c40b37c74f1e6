using UnityEngine;

/// <summary>
/// Thirty segments start red, yellow and green, then turn gray one at a time from the last segment
/// back to the first.
/// </summary>
public class progressbar : MonoBehaviour
{
	public Sprite red;

	public Sprite yellow;

	public Sprite green;

	public Sprite gray;

	private int j;

	public GameObject[] grayback = new GameObject[30];

	private int g = 29;

	private void Start()
	{
		// Indices 0-9 are red, 10-19 yellow and 20-29 green; grayback needs all 30 slots filled.
		for (int i = 0; i < 30; i++)
		{
			if (i < 10)
			{
				this.grayback[i].GetComponent<SpriteRenderer>().sprite = this.red;
			}
			else if (i < 20)
			{
				this.grayback[i].GetComponent<SpriteRenderer>().sprite = this.yellow;
			}
			else if (i < 30)
			{
				this.grayback[i].GetComponent<SpriteRenderer>().sprite = this.green;
			}
		}
	}

	private void Update()
	{
		// Counts frames, not seconds, so the bar grays at a rate that depends on frame rate. j
		// reaches 200, grays one segment and goes back to 0 on the next frame, so a segment
		// turns gray every 202 frames, the first after 201.
		if (this.j < 200)
		{
			this.j++;
		}
		else if (this.j != 200)
		{
			this.j = 0;
		}
		else
		{
			if (this.g >= 0)
			{
				this.grayback[this.g].GetComponent<SpriteRenderer>().sprite = this.gray;
				this.g--;
			}
			this.j++;
		}
	}
}
