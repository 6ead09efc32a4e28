// A plain stand-in for the Unity engine and the device under it: only the members that src/ and
// its start call. Whoever plays the device (the start, a test) sets its statics.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x; this.y = y; this.z = z; this.w = w;
        }

        // Hamilton product: the right rotation is applied first, then the left.
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        // Degrees; turned about Z, then X, then Y.
        public static Quaternion Euler(float x, float y, float z)
        {
            const float radians = (float)System.Math.PI / 180f;
            System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians);
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F4}, {1:F4}, {2:F4}, {3:F4})", x, y, z, w);
        }
    }

    public class Transform
    {
        public string name;
        public Transform parent;
        public Vector3 position;
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);

        // World rotation: the parents' rotations times localRotation.
        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set
            {
                if (parent == null) { localRotation = value; return; }
                Quaternion p = parent.rotation;
                localRotation = new Quaternion(-p.x, -p.y, -p.z, p.w) * value;
            }
        }

        /// <summary>
        /// Set only in this stub, unlike Unity, whose Transform.eulerAngles can also be read.
        /// </summary>
        public Vector3 eulerAngles
        {
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }
    }

    public class GameObject
    {
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            transform.name = name;
        }

        /// <summary>
        /// Unlike Unity, which runs a new component's Awake inside AddComponent on an active
        /// object, this stub only sets transform and leaves Awake to the caller. It also builds a
        /// fresh instance on each call without recording it on the GameObject.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            return new T { transform = transform };
        }
    }

    public class MonoBehaviour
    {
        public Transform transform;

        // Runs the named method with the value at once; the scripts' methods return void.
        public void StartCoroutine(string methodName, object value)
        {
            GetType().GetMethod(methodName).Invoke(this, new[] { value });
        }
    }

    public class Gyroscope
    {
        public bool enabled;
        public Quaternion attitude = new Quaternion(0, 0, 0, 1);
    }

    public static class Input
    {
        public static Gyroscope gyro = new Gyroscope();
    }

    public static class SystemInfo
    {
        public static bool supportsGyroscope;
    }

    public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static int sleepTimeout;
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }
    }
}
