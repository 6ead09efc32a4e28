// The start: a stand-in for Unity's player. It plays the device from the arguments (the attitude
// as x,y,z,w or "none", the camera choice, the colour-timer choice), creates a GameObject for each
// script, calls Awake, Start and one Update as Unity does in its first frame, and prints the results.
using System;
using System.Globalization;
using HutongGames.PlayMaker;
using UnityEngine;

if (args[0] != "none")
{
    float[] a = Array.ConvertAll(args[0].Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));
    SystemInfo.supportsGyroscope = true;
    Input.gyro.attitude = new Quaternion(a[0], a[1], a[2], a[3]);
}
GyroCamNew camera = new GameObject("Camera").AddComponent<GyroCamNew>();
camera.transform.parent = new GameObject("CameraHolder").transform;
GyroScopeCamera gyroCamera = new GameObject("GyroScopeCamera").AddComponent<GyroScopeCamera>();
StartGyroscope startGyroscope = new GameObject("StartGyroscope").AddComponent<StartGyroscope>();
ZLogic logic = new GameObject("ZLogic").AddComponent<ZLogic>();
logic.cameraswitch = args[1];
logic.randomizecolors = args[2];

camera.Awake();
gyroCamera.Start();
startGyroscope.Start();
logic.Start();
camera.Update();
gyroCamera.Update();
startGyroscope.Update();
logic.Update();

string chain = camera.transform.name;
for (Transform t = camera.transform.parent; t != null; t = t.parent)
    chain += " < " + t.name;
Console.WriteLine($"GyroCamNew: {chain}; gyroBool {GyroCamNew.gyroBool}; sleepTimeout {Screen.sleepTimeout}; local {camera.transform.localRotation}; world {camera.transform.rotation}");
Console.WriteLine($"GyroScopeCamera: rotation {gyroCamera.transform.rotation}");
string Cached(FsmString global) => global?.Name ?? "not found";
Console.WriteLine($"StartGyroscope: {Cached(startGyroscope._globalstringrotateX)}, {Cached(startGyroscope._globalstringrotateY)}, {Cached(startGyroscope._globalstringrotateZ)}");
Console.WriteLine($"ZLogic: CameraPref \"{PlayerPrefs.GetString("CameraPref")}\", RandomizeColorsTimerPref \"{PlayerPrefs.GetString("RandomizeColorsTimerPref")}\"; CameraString \"{logic._globalstringcameraswitch.Value}\", RandomizeColorsTimerString \"{logic._globalstringrandomizecolors.Value}\"");
