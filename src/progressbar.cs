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

	private int frames;

	public GameObject[] grayback = new GameObject[30];

	private int segment = 29;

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
		// Counts frames, not seconds, so the bar grays at a rate that depends on frame rate.
		// frames reaches 200, grays one segment and goes back to 0 on the next frame, so a segment
		// turns gray every 202 frames, the first after 201.
		if (this.frames < 200)
		{
			this.frames++;
		}
		else if (this.frames != 200)
		{
			this.frames = 0;
		}
		else
		{
			if (this.segment >= 0)
			{
				this.grayback[this.segment].GetComponent<SpriteRenderer>().sprite = this.gray;
				this.segment--;
			}
			this.frames++;
		}
	}
}
