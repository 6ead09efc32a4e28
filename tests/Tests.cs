using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the stand-ins' statics, run one after another.
public class Tests
{
    /// <summary>
    /// Compares each component to four decimal places, because Euler angles and 0.7071 products are
    /// inexact; a negated quaternion, though the same rotation, would fail.
    /// </summary>
    static void AssertRotation(Quaternion expected, Quaternion actual)
    {
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
        Assert.Equal(expected.w, actual.w, 4);
    }

    [Fact]
    public void GyroCamNewDrivesTheCameraFromTheAttitudeInEveryOrientation()
    {
        SystemInfo.supportsGyroscope = true;
        Input.gyro.enabled = false;
        Input.gyro.attitude = new Quaternion(0.5f, 0.5f, -0.5f, 0.5f);
        // By orientation: Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight.
        Quaternion[] corrections = { new Quaternion(0, 0, 1, 0), new Quaternion(0, 0, 0, 1), new Quaternion(0, 0, 0.7071f, 0.7071f), new Quaternion(0, 0, -0.7071f, 0.7071f) };
        // The corrections are indexed by (int)orientation, so their order must match the enum's
        // numeric values.
        foreach (ScreenOrientation orientation in System.Enum.GetValues<ScreenOrientation>())
        {
            Screen.orientation = orientation;
            // Reset on each pass so the NeverSleep assertion proves Awake set it in every
            // orientation.
            Screen.sleepTimeout = 0;
            Transform original = new GameObject("original").transform;
            GyroCamNew camera = new GameObject("camera").AddComponent<GyroCamNew>();
            camera.transform.parent = original;
            camera.Awake();
            Assert.Equal("camParent", camera.transform.parent.name);
            Assert.Equal("camGrandParent", camera.transform.parent.parent.name);
            // Awake has put two new parents between the camera and its first holder.
            Assert.Same(original, camera.transform.parent.parent.parent);
            Assert.True(Input.gyro.enabled);
            Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
            camera.Update();
            // Expected world rotation is Euler(90, 90, 0) times the attitude times that
            // orientation's correction; for Portrait the correction (0, 0, 1, 0) turns 180° about
            // z.
            AssertRotation(Quaternion.Euler(90, 90, 0) * Input.gyro.attitude * corrections[(int)orientation], camera.transform.rotation);
        }
    }

    [Fact]
    public void GyroCamNewLeavesTheCameraAloneWithoutAGyroscope()
    {
        // Without a gyroscope, Awake still builds the parents, but Update must leave the rotation
        // and the sleep timeout untouched.
        SystemInfo.supportsGyroscope = false;
        Screen.sleepTimeout = 0;
        GyroCamNew camera = new GameObject("camera").AddComponent<GyroCamNew>();
        camera.Awake();
        Assert.False(GyroCamNew.gyroBool);
        Assert.Equal("camGrandParent", camera.transform.parent.parent.name);
        Quaternion before = new Quaternion(0, 1, 0, 0);
        camera.transform.rotation = before;
        camera.Update();
        AssertRotation(before, camera.transform.rotation);
        Assert.Equal(0, Screen.sleepTimeout);
    }

    [Fact]
    public void GyroScopeCameraTakesTheAttitudeAsItsWorldRotation()
    {
        Input.gyro.enabled = false;
        Input.gyro.attitude = new Quaternion(0, 0, 0.7071068f, 0.7071068f);
        GyroScopeCamera camera = new GameObject("camera").AddComponent<GyroScopeCamera>();
        camera.transform.parent = new GameObject("tilted").transform;
        // The parent's 30° tilt makes world and local rotation differ, so the assertion shows the
        // attitude is applied as the world rotation.
        camera.transform.parent.localRotation = Quaternion.Euler(30, 0, 0);
        camera.Start();
        Assert.True(Input.gyro.enabled);
        camera.Update();
        AssertRotation(Input.gyro.attitude, camera.transform.rotation);
    }

    [Fact]
    public void StartGyroscopeCachesTheRotationGlobals()
    {
        Input.gyro.enabled = false;
        StartGyroscope start = new GameObject("start").AddComponent<StartGyroscope>();
        start.Start();
        Assert.True(Input.gyro.enabled);
        // These names must be lines in PlayMakerGlobals.txt; otherwise FindFsmString returns null
        // and reading Name throws.
        Assert.Equal("RotateXString", start._globalstringrotateX.Name);
        Assert.Equal("RotateYString", start._globalstringrotateY.Name);
        Assert.Equal("RotateZString", start._globalstringrotateZ.Name);
    }

    [Fact]
    public void ZLogicSavesKnownChoicesAndIgnoresOthers()
    {
        ZLogic logic = new GameObject("logic").AddComponent<ZLogic>();
        logic.cameraswitch = "Slide";
        logic.randomizecolors = "1 Hour";
        logic.Start();
        logic.Update();
        // The later choices are not saved, as the assertions show the first values remain.
        logic.cameraswitch = "Tilt";
        logic.randomizecolors = "";
        logic.Update();
        Assert.Equal("Slide", PlayerPrefs.GetString("CameraPref"));
        Assert.Equal("1 Hour", PlayerPrefs.GetString("RandomizeColorsTimerPref"));
        Assert.Equal("Slide", FsmVariables.GlobalVariables.FindFsmString("CameraString").Value);
        Assert.Equal("1 Hour", FsmVariables.GlobalVariables.FindFsmString("RandomizeColorsTimerString").Value);
    }
}
