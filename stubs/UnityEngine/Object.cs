// Stands in for Unity's scene objects (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour): not Unity, only the members src/ calls, doing the real work on the scene that
// Engine runs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Puts a copy of original into the scene at position: same tag, name + "(Clone)", a copy of
        /// each component with its field values, pointing at the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (var component in original.components)
            {
                if (component is Transform) continue;
                copy.components.Add(component.CopyTo(copy));
            }
            copy.transform.position = position;
            return copy;
        }

        /// <summary>Removes obj from the scene at the end of the current frame.</summary>
        public static void Destroy(GameObject obj)
        {
            Engine.removals.Add(obj);
        }

        /// <summary>The first live component of type T in the scene, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var obj in Engine.scene)
            {
                var found = obj.GetComponent<T>();
                if (found != null) return found;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new GameObject is in the current scene.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Object
        {
            var found = GetComponents<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public T[] GetComponents<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var component in components)
                if (component is T match) found.Add(match);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Object => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs routine up to its first yield now; Engine steps it on once each wait has passed.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Coroutine { owner = this, routine = routine });
        }
    }
}
