// Stand-in for the player loop and the build's scene list. The start fills buildScenes with the
// code that makes each scene's objects; LoadScene opens one at the end of the frame, with static
// fields kept and the old scene's objects and coroutines gone; Frame runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double wake;
        }

        /// <summary>
        /// The build's scene list: each scene's name and the code that makes its objects.
        /// </summary>
        public static readonly List<KeyValuePair<string, Action>> buildScenes = new List<KeyValuePair<string, Action>>();

        /// <summary>
        /// The open scene's objects, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static int activeIndex = -1;

        /// <summary>
        /// Set by Application.Quit; the start ends on it.
        /// </summary>
        public static bool quit;

        static int pending = -1;
        static double time;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();

        public static void LoadScene(string name)
        {
            int index = buildScenes.FindIndex(scene => scene.Key == name);
            if (index < 0)
                Console.WriteLine("Scene '" + name + "' couldn't be loaded because it is not in the build's scene list");
            else
                LoadScene(index);
        }

        public static void LoadScene(int index)
        {
            pending = index;
        }

        /// <summary>
        /// Opens a scene at once: the old one's objects and coroutines go, the new one's objects
        /// are made and the scripts of the active ones woken.
        /// </summary>
        public static void Open(int index)
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            pending = -1;
            activeIndex = index;
            buildScenes[index].Value();
            foreach (var script in Scripts().Where(Live))
                Wake(script);
        }

        /// <summary>
        /// One frame: Awake and Start for scripts not yet started (all before any Update), Update on
        /// active objects, coroutines whose wait is over, then destroys and a requested load.
        /// Returns whether a scene was loaded.
        /// </summary>
        public static bool Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            var scripts = Scripts();
            foreach (var script in scripts.Where(Live))
            {
                if (!script.awoken)
                    Wake(script);
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
            }
            foreach (var script in scripts.Where(script => script.started && Live(script)))
                Call(script, "Update", null);
            foreach (var routine in routines.ToList())
                if (time >= routine.wake - 1e-6)
                    Step(routine);
            foreach (var obj in doomed)
            {
                if (obj is GameObject gameObject)
                    objects.Remove(gameObject);
                else if (obj is Component component)
                    component.gameObject.components.Remove(component);
                routines.RemoveAll(routine => routine.owner == obj || routine.owner.gameObject == obj);
            }
            doomed.Clear();
            if (pending < 0)
                return false;
            Open(pending);
            return true;
        }

        internal static void Destroy(Object obj)
        {
            doomed.Add(obj);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        internal static MethodInfo Method(MonoBehaviour script, string name) =>
            script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>
        /// Calls a script's method by name, as the engine calls its messages; an exception is
        /// written to the console and the frame goes on, as in Unity.
        /// </summary>
        internal static object Call(MonoBehaviour script, string name, object arg)
        {
            var method = Method(script, name);
            if (method == null)
                return null;
            try
            {
                return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { arg }, null);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message + " in " + script.GetType().Name + "." + name);
                return null;
            }
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour script) => script.gameObject.activeInHierarchy;

        static void Wake(MonoBehaviour script)
        {
            script.awoken = true;
            Call(script, "Awake", null);
        }

        static void Step(Routine routine)
        {
            try
            {
                if (routine.steps.MoveNext())
                {
                    routine.wake = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message + " in a coroutine of " + routine.owner.GetType().Name);
            }
            routines.Remove(routine);
        }
    }
}
