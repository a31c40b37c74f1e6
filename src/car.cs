/*
 * Drives a vehicle with four wheel colliders. Each frame the rear pair gets motor torque from the
 * Vertical axis and the front pair steers from the Horizontal axis, unless a pausestatus message
 * has set stopped. Touch raycasts also raise flags when they hit colliders named "move" or "back".
 */
using UnityEngine;

public class car : MonoBehaviour
{
    public WheelCollider wheelFL;
    public WheelCollider wheelFR;
    public WheelCollider wheelRL;
    public WheelCollider wheelRR;
 
     
    public float maxTorque = 50;
    public bool AisTouch = false;
    public bool BisTouch = false;
    public bool CisTouch = false;
    private Ray ray;
	private RaycastHit hit;
	private bool stopped;

	void Start()
	{
		
	}
    void Update()
    {
        for(int touchNum=0;touchNum<Input.touchCount;touchNum++)
				{
				
					Ray touchRay = Camera.main.ScreenPointToRay(Input.touches[touchNum].position);
					Physics.Raycast(touchRay, out hit);
					if (hit.collider != null && hit.collider.name =="move")
					
					{
						AisTouch=true;
					}

				if (hit.collider != null && hit.collider.name =="back")
					{
						BisTouch=true;
					}
					// Any finger that ends clears all three flags, even while another finger still
					// rests on a button.
					if (Input.GetTouch(touchNum).phase == TouchPhase.Ended)
					{
					AisTouch=false;
					BisTouch=false;
				CisTouch=false;
					}
			}
		if(AisTouch &&BisTouch)
		{
		Debug.Log("bothh");
		}
		if(stopped)
		{
			return;
		}
		// Torque is maxTorque times the axis value, so 50 × 0.5 gives 25.
		wheelRR.motorTorque = maxTorque *Input.GetAxis("Vertical"); //right wheel
		wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical"); //left wheel
		
		wheelFL.steerAngle = 10*Input.GetAxis("Horizontal"); //left steer
		wheelFR.steerAngle = 10*Input.GetAxis("Horizontal"); //right steer
    
    }

	// park and park2 send true when a level is paused or over, and false when it goes on.
	void pausestatus(bool status)
	{
		stopped = status;
		if(stopped)
		{
			wheelRR.motorTorque = 0;
			wheelRL.motorTorque = 0;
		}
	}
 } 
