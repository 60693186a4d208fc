/*
 * Each physics step, this evens out the compression of two wheels by applying equal and opposite
 * vertical forces at the wheel positions, scaled by the difference in their suspension travel.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour {

	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;

	void  FixedUpdate (){
		WheelHit hit;
		// 1.0 means fully extended, and an airborne wheel keeps that value.
		float travelL = 1.0f;
		float travelR = 1.0f;

		bool groundedL= this.WheelL.GetGroundHit(out hit);
		if (groundedL)
		travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;

		bool groundedR= this.WheelR.GetGroundHit(out hit);
		if (groundedR)
		travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

		// Example: travelL 0.3, travelR 0.7 and AntiRoll 5000 give -2000.
		var antiRollForce = (travelL - travelR) * this.AntiRoll;

		if (groundedL)
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position); 
		if (groundedR)
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position); 
	}
}
