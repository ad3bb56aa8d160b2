// Stands in for the loop that Unity runs by itself: the current scene, its frames and its
// contacts. Not Unity; a host (example/, tests) calls it where Unity would act on its own.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> removals = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>The objects in the current scene, in the order they appeared.</summary>
        public static IReadOnlyList<GameObject> objects => scene;

        /// <summary>Begins a new, empty scene at time 0.</summary>
        public static void NewScene()
        {
            scene.Clear();
            removals.Clear();
            coroutines.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Application.loadedLevel = -1;
            Application.quitRequested = false;
        }

        /// <summary>A GameObject kept out of the scene: never started or updated; only its copies run.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>
        /// Runs one frame of the given length: Start on each script not yet started, Update on each
        /// script, each coroutine whose wait has passed, then the removals.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            var scripts = Scripts(scene);
            Start(scripts);
            foreach (var script in scripts)
                Call(script, "Update");
            foreach (var coroutine in coroutines.ToArray())
                if (coroutine.resumeAt <= Time.time) Step(coroutine);
            foreach (var obj in removals)
            {
                scene.Remove(obj);
                coroutines.RemoveAll(c => c.owner.gameObject == obj);
            }
            removals.Clear();
        }

        /// <summary>
        /// other touches target: every script on target gets OnCollisionEnter2D, or for a trigger
        /// OnTriggerEnter2D, with other. As in Unity, a script not started yet (a copy made in the
        /// frame just run) runs Start first.
        /// </summary>
        public static void Contact(GameObject target, GameObject other, bool trigger)
        {
            var scripts = Scripts(new[] { target });
            Start(scripts);
            foreach (var script in scripts)
            {
                if (trigger) Call(script, "OnTriggerEnter2D", new Collider2D(other));
                else Call(script, "OnCollisionEnter2D", new Collision2D(other));
            }
        }

        internal static void Step(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (!coroutine.routine.MoveNext()) return;
            var wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
            coroutines.Add(coroutine);
        }

        static void Start(List<MonoBehaviour> scripts)
        {
            foreach (var script in scripts)
            {
                if (script.started) continue;
                script.started = true;
                Call(script, "Start");
            }
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> objs)
        {
            var scripts = new List<MonoBehaviour>();
            foreach (var obj in objs)
                foreach (var component in obj.components)
                    if (component is MonoBehaviour script) scripts.Add(script);
            return scripts;
        }

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found == null) return;
            try { found.Invoke(script, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); }
        }
    }
}
