// Stand-in for the Unity engine: physics is velocity only, mass 1, steps of 0.02 s
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject = new();

        /// <summary>
        /// This calls only this component and throws on a missing method, while Unity messages
        /// every script on the object and only logs.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method.Invoke(this, value == null ? null : new[] { value });
        }
    }

    public class GameObject
    {
        public bool activeSelf = true;
        public Transform transform = new();

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Transform
    {
        public Quaternion localRotation;
    }

    public struct Quaternion
    {
        public float y;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }
    }

    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D
    {
        public Vector2 velocity;

        /// <summary>
        /// Velocity changes at once, while Unity applies an added force at the next physics step.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            var step = mode == ForceMode2D.Force ? 0.02f : 1f;
            velocity.x += force.x * step;
            velocity.y += force.y * step;
        }
    }

    public class Animator
    {
        public string stateName;

        public void Play(string stateName)
        {
            this.stateName = stateName;
        }
    }

    public class Collider2D
    {
        public string tag;
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new();

        /// <summary>
        /// An axis that is not set gives 0 here, while Unity throws for an axis that is not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName)
        {
            return axes.GetValueOrDefault(axisName);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
        }
    }
}
