/*
 * Saves two settings, a camera mode and a color randomizing interval, from the public string
 * fields to PlayerPrefs and copies them into global PlayMaker strings. Start looks up those
 * globals once; every frame Update hands both field values to the setters by method name.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class ZLogic : MonoBehaviour
{
    public string cameraswitch;
    public string randomizecolors;
    public FsmString _globalstringcameraswitch;
    public FsmString _globalstringrandomizecolors;

    public void Start()
    {
        _globalstringcameraswitch = FsmVariables.GlobalVariables.FindFsmString("CameraString");
        _globalstringrandomizecolors = FsmVariables.GlobalVariables.FindFsmString("RandomizeColorsTimerString");
    }

    public void Update()
    {
        // Runs every frame, so the preferences are written again each frame even when the fields
        // have not changed.
        StartCoroutine("CameraSwitch", cameraswitch);
        StartCoroutine("RandomizeColors", randomizecolors);
    }

    /// <summary>
    /// Only these seven exact, case-sensitive strings are recognised; any other value, including
    /// null or empty, leaves the saved preference and the global unchanged. For example, "1 Minute"
    /// stores "1 Minute" under RandomizeColorsTimerPref and sets the global to the same text.
    /// </summary>
    public void RandomizeColors(string randomizecolors)
    {
        if (randomizecolors == "Off")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "Off");
            _globalstringrandomizecolors.Value = "Off";
        }

        if (randomizecolors == "30 Seconds")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "30 Seconds");
            _globalstringrandomizecolors.Value = "30 Seconds";
        }
        if (randomizecolors == "1 Minute")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "1 Minute");
            _globalstringrandomizecolors.Value = "1 Minute";
        }
        if (randomizecolors == "5 Minutes")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "5 Minutes");
            _globalstringrandomizecolors.Value = "5 Minutes";
        }
        if (randomizecolors == "15 Minutes")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "15 Minutes");
            _globalstringrandomizecolors.Value = "15 Minutes";
        }
        if (randomizecolors == "30 Minutes")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "30 Minutes");
            _globalstringrandomizecolors.Value = "30 Minutes";
        }
        if (randomizecolors == "1 Hour")
        {
            PlayerPrefs.SetString("RandomizeColorsTimerPref", "1 Hour");
            _globalstringrandomizecolors.Value = "1 Hour";
        }
    }

    /// <summary>
    /// Same pattern with two modes; any value other than "Gyro" or "Slide" changes nothing.
    /// </summary>
    public void CameraSwitch(string cameraswitch)
    {
        if (cameraswitch == "Gyro")
        {
            PlayerPrefs.SetString("CameraPref", "Gyro");
            _globalstringcameraswitch.Value = "Gyro";
        }
        if (cameraswitch == "Slide")
        {
            PlayerPrefs.SetString("CameraPref", "Slide");
            _globalstringcameraswitch.Value = "Slide";
        }
    }
}
