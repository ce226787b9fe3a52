using UnityEngine;

/// <summary>
/// Runs in LateUpdate, after the target has moved this frame, so the camera does not trail it by a
/// frame.
/// </summary>
public class SmoothFollow_cs : MonoBehaviour {
	
	// The target we are following
	public Transform target;

	// the distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	
	/// <summary>
	/// Damping values are rates per second, used as lerp factor damping * deltaTime. At 60 fps, 3 *
	/// 0.0167 = 0.05 of the remaining angle is closed each frame. Lerp clamps factors above 1.
	/// </summary>
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		// LerpAngle takes the short way across 0/360, so a turn from 350 to 10 degrees moves 20
		// degrees, not 340.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Only the yaw is used, so the target's pitch and roll never tilt the camera. The height
		// set next replaces the y this step produces.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);

	}

	//Modifica la distancia e incluye un zoom hacia el objetivo
	public void NuevaDistancia(float disMax){
		distance = disMax;
	}

	//Modifica la distancia de la cámara y la altura de la misma
	public void NuevaPerspectiva(float distancia, float altura){
		distance = distancia;
		height = altura;
	}

}
