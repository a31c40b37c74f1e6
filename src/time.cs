/*
 * Empty component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class time : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
