using UnityEngine;

/// <summary>
/// Drives a truck once CarChange's Select gives it control: throttle and brake from the vertical
/// axis, steering from the horizontal axis or the tilt (CONTROLS 2), torque to the wheels of the
/// drive mode GEAR shows, to all four while the PRIVOD button locks the differential.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	public float EngineTorque = 600f;
	public float BrakeTorque = 1500f;
	public float MaxSteerAngle = 30f;

	public bool canControl;
	public static int canControls;
	public static bool useDifferantial2;
	public static float Speed;
	public static int EngineTORMOZ;
	public static int EngineTORMOZZ;

	void Start()
	{
		// Statics survive a level load. useDifferantial2 stays, as the PRIVOD button keeps showing it.
		Speed = 0;
		EngineTORMOZ = 0;
		EngineTORMOZZ = 0;
	}

	void FixedUpdate()
	{
		if (!canControl)
		{
			return;
		}
		Speed = rigidbody.velocity.magnitude * 3.6f;

		float throttle = 0;
		float steer = 0;
		if (canControls == 0)
		{
			throttle = Input.GetAxis("Vertical");
			steer = PlayerPrefs.GetInt("CONTROLS") == 2 ? Input.acceleration.x : Input.GetAxis("Horizontal");
		}

		// Pulling back while rolling forward brakes; standing or rolling back it reverses.
		float brake = 0;
		if (throttle < 0 && Vector3.Dot(rigidbody.velocity, transform.forward) > 0.5f)
		{
			brake = -throttle * BrakeTorque;
			throttle = 0;
		}
		// A result screen locks the controls (canControls 1): the truck brakes and stays stopped.
		if (canControls == 1)
		{
			brake = BrakeTorque;
		}
		// Deep water (waterline) brakes the truck.
		if (EngineTORMOZ == 1)
		{
			brake = BrakeTorque;
			throttle = 0;
		}

		bool front = GEAR.GEAR_Control != 0 || useDifferantial2;
		bool rear = GEAR.GEAR_Control != 1 || useDifferantial2;
		float torque = throttle * EngineTorque;
		FrontLeftWheel.motorTorque = front ? torque : 0;
		FrontRightWheel.motorTorque = front ? torque : 0;
		RearLeftWheel.motorTorque = rear ? torque : 0;
		RearRightWheel.motorTorque = rear ? torque : 0;
		FrontLeftWheel.steerAngle = steer * MaxSteerAngle;
		FrontRightWheel.steerAngle = steer * MaxSteerAngle;
		FrontLeftWheel.brakeTorque = brake;
		FrontRightWheel.brakeTorque = brake;
		RearLeftWheel.brakeTorque = brake;
		RearRightWheel.brakeTorque = brake;

		// Acted on: waterline sets them again while the truck stays in the water.
		EngineTORMOZ = 0;
		EngineTORMOZZ = 0;
	}
}
