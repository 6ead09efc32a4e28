/*
 * Turns on the gyroscope and looks up three global PlayMaker strings by name into public fields;
 * Update is empty, so nothing in this class writes them.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class StartGyroscope : MonoBehaviour
{
    public FsmString _globalstringrotateX;
    public FsmString _globalstringrotateY;
    public FsmString _globalstringrotateZ;

	public void Start ()
    {
        Input.gyro.enabled = true;
        _globalstringrotateX = FsmVariables.GlobalVariables.FindFsmString("RotateXString");
        _globalstringrotateY = FsmVariables.GlobalVariables.FindFsmString("RotateYString");
        _globalstringrotateZ = FsmVariables.GlobalVariables.FindFsmString("RotateZString");
    }
	
	public void Update ()
    {
	
	}
}
