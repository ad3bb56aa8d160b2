// Stands in for Unity's small value types and engine services that src/ calls. Not Unity; each
// member does the work its callers expect of it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 down => new Vector2(0, -1);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collision2D
    {
        public readonly GameObject gameObject;

        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public class Collider2D
    {
        public readonly GameObject gameObject;

        internal Collider2D(GameObject other)
        {
            gameObject = other;
        }
    }

    /// <summary>Moved on by Engine.Frame.</summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        /// <summary>The scene index the game last asked for; -1 in a new scene until it asks.</summary>
        public static int loadedLevel { get; internal set; } = -1;
        public static bool quitRequested { get; internal set; }

        /// <summary>Ends the current scene: its objects are gone at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.removals.AddRange(Engine.scene);
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name) => integers.TryGetValue(name, out var value) ? value : 0;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
