/*
 * Moves the player each frame while a round is running. Sideways movement comes from tilt or from
 * the left/right on-screen buttons, chosen by GameRecord.controllerindex. Forward speed grows
 * until it reaches maxSpeed. Start resets the shared GameRecord flags so each round begins
 * unpaused and not over.
 */
using UnityEngine;


public class PlayerController : MonoBehaviour {
	//Direction Control
	
	private float forwardSpeed;
	public float speedStep = 0.1f;
	public float maxSpeed = 0.8f;

	public float horizontalSpeed = 0.5f;

	private Vector3 finalVelocity;

	public bool MouseTriggerright;
	public bool MouseTriggerleft;
	
	float horizontalInput;

	AudioSource _audio;
	void Start () 
	{
		forwardSpeed = 0.1f; 

		GameRecord.isGamePause = false;
		GameRecord.gameStarts = true;
		GameRecord.gameOver = false;
	}
	void Update () 
	{
		if(GameRecord.gameStarts && !GameRecord.isGamePause && !GameRecord.gameOver)
		{
			if(GameRecord.controllerindex == 0)
			{
				horizontalInput = Input.acceleration.x ;
			}
			else
			{
				
				// If both buttons are held, right wins because its check runs last.
				if(MouseTriggerleft)
				{
					horizontalInput = -1;
				}
				if(MouseTriggerright)
				{
					horizontalInput = 1;
				}
				else if(!MouseTriggerright && !MouseTriggerleft)
				{
					horizontalInput = 0;
				}
			}

			// Sign turns any input into -1, 0 or 1, so a slight tilt of 0.2 moves as fast as a
			// full tilt, while inputs of 0.1 or less are ignored below.
			finalVelocity = Sign(horizontalInput) * transform.right * Time.deltaTime * horizontalSpeed;

			if(Mathf.Abs(horizontalInput) > 0.1f)
			{
				transform.position += finalVelocity;

			}


			// Starting at 0.1 with speedStep 0.1 per second, the 0.8 cap is reached after about 7
			// seconds. setdifficulity adds 2 to the step, for example 0.1 to 2.1.
			if(forwardSpeed > maxSpeed)
			{
				forwardSpeed = maxSpeed;
			}
			else
			{
				forwardSpeed += speedStep * Time.deltaTime;
			}
			transform.position += transform.forward * Time.deltaTime * forwardSpeed;

		}
	}

	private float Sign(float number)
	{
		return number < 0 ? -1 : number > 0 ? 1 : 0; 
	}

	public void istriggerpressedright()
	{
		MouseTriggerright = true;
		}

	public void istriggerpressedrealesed()
	{
		MouseTriggerright = false;
		}

	public void istriggerpressleft()
	{
		MouseTriggerleft = true;
	}

	public void istriggerrealasedleft()
	{
		MouseTriggerleft = false;
	}
	public void setdifficulity()
	{
		speedStep = speedStep + 2;
	}
}
