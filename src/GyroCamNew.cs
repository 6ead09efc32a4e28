/*
 * Rotates a camera to follow the device gyroscope. Awake nests the camera under two new objects
 * and, if a gyroscope exists, enables it and picks a correction rotation for the screen
 * orientation. Update then sets the camera's local rotation to the live attitude times that
 * correction.
 */
using UnityEngine;

public class GyroCamNew : MonoBehaviour
{
    [System.NonSerialized]
    public static bool gyroBool;
    private Gyroscope gyro;
    private Quaternion quatMult;
    private Quaternion quatMap;

    public void Awake()
    {
        // The rig becomes original parent, grandparent, parent, camera, with both new objects
        // placed at the camera's position so it does not jump.
        Transform orig_par = this.transform.parent;
        GameObject camParent = new GameObject("camParent");
        camParent.transform.position = this.transform.position;
        this.transform.parent = camParent.transform;
        GameObject camGrandparent = new GameObject("camGrandParent");
        camGrandparent.transform.position = this.transform.position;
        camParent.transform.parent = camGrandparent.transform;
        camGrandparent.transform.parent = orig_par;
        // Static, so the last instance to run Awake sets it for all of them; when false, no
        // rotation is ever applied.
        gyroBool = SystemInfo.supportsGyroscope;
        if (gyroBool)
        {
            gyro = Input.gyro;
            gyro.enabled = true;
            camParent.transform.eulerAngles = new Vector3(90f, 90f, 0f);
            if (Screen.orientation == ScreenOrientation.LandscapeLeft)
            {
                quatMult = new Quaternion(0, 0, 0.7071f, 0.7071f);
            }
            else if (Screen.orientation == ScreenOrientation.LandscapeRight)
            {
                quatMult = new Quaternion(0, 0, -0.7071f, 0.7071f);
            }
            else if (Screen.orientation == ScreenOrientation.Portrait)
            {
                quatMult = new Quaternion(0, 0, 1, 0);
            }
            else if (Screen.orientation == ScreenOrientation.PortraitUpsideDown)
            {
                quatMult = new Quaternion(0, 0, 0, 1);
            }

            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }
    }

    public void Update()
    {
        if (gyroBool)
        {
            quatMap = new Quaternion(gyro.attitude.x, gyro.attitude.y, gyro.attitude.z, gyro.attitude.w);
            // The correction sits on the right, so it is applied in the device's own frame before
            // the attitude.
            transform.localRotation = quatMap * quatMult;
        }
    }

}
