using UnityEngine;

public class GyroScopeCamera : MonoBehaviour
{
    public Quaternion gyroOrientation;

	// Use this for initialization
	public void Start ()
    {
        // Attitude only updates after the gyroscope is enabled.
        Input.gyro.enabled = true;
	}
	
	// Update is called once per frame
	public void Update ()
    {
        // Both Euler(0,0,0) factors are identity rotations, so this equals the raw attitude; world
        // rotation ignores any parent.
        gyroOrientation = Quaternion.Euler(0, 0, 0) * Input.gyro.attitude * Quaternion.Euler(0, 0, 0);
        transform.rotation = gyroOrientation;
	}
}
