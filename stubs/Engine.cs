// Stand-in for the Unity engine: the host's part. It holds the scene's objects, steps the frames
// (Awake, Start, FixedUpdate with physics, Update, coroutines, LateUpdate, then pending destroys)
// and takes the player's input for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Frame = 1f / 60;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double now;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static long frame;
        static double fixedTime;

        /// <summary>Empties the scene and starts time, input, saved settings and the scene name anew.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            Physics2D.Clear();
            Input.EndFrame();
            Input.axes.Clear();
            PlayerPrefs.DeleteAll();
            SceneManager.Clear();
            now = fixedTime = 0;
            frame = 0;
            Time.timeScale = 1f;
        }

        /// <summary>Takes an object out of the scene, to serve as a prefab that Instantiate copies.</summary>
        public static void Prefab(GameObject prefab) => prefab.inScene = false;

        public static void KeyDown(KeyCode key) => Input.keysDown.Add(key);
        public static void KeyUp(KeyCode key) => Input.keysUp.Add(key);
        public static void ButtonDown(string buttonName) => Input.buttonsDown.Add(buttonName);
        public static void Axis(string axisName, float value) => Input.axes[axisName] = value;

        public static void Click(Vector3 screenPosition)
        {
            Input.mousePosition = screenPosition;
            Input.mouseDown = true;
        }

        /// <summary>Steps frames of 1/60 s for the given number of seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Ceiling(seconds / Frame - 1e-3); i++)
            {
                Step();
            }
        }

        public static void Step(float deltaTime = Frame)
        {
            frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            now += Time.deltaTime;
            // Awake and Start run only here, at the start of the next step, so a script that is
            // added or shown between steps stays asleep until then. Unity calls Awake at once when
            // an active object gets the component.
            Wake();
            for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
            {
                // Time.deltaTime keeps the frame's step during these FixedUpdate calls, while
                // Unity gives fixedDeltaTime inside FixedUpdate.
                Broadcast("FixedUpdate");
                Physics2D.Simulate(Time.fixedDeltaTime);
            }
            Broadcast("Update");
            RunCoroutines();
            Broadcast("LateUpdate");
            DestroyDoomed();
            Input.EndFrame();
        }

        internal static List<T> Components<T>() where T : Component =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).Where(c => !c.destroyed).ToList();

        internal static void Send(GameObject target, string message, object argument)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().Where(s => s.awake && !s.destroyed).ToList())
            {
                Call(script, message, argument);
            }
        }

        internal static void Destroy(Object target) => doomed.Add(target);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        // Awake for every script newly active, then Start, until no script is left waiting.
        static void Wake()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (var script in Components<MonoBehaviour>().Where(s => !s.awake && s.gameObject.activeInHierarchy))
                {
                    again = script.awake = true;
                    Call(script, "Awake");
                }
                foreach (var script in Components<MonoBehaviour>().Where(s => s.awake && !s.started && s.gameObject.activeInHierarchy))
                {
                    again = script.started = true;
                    Call(script, "Start");
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (var script in Components<MonoBehaviour>())
            {
                if (script.started && script.gameObject.activeInHierarchy && !script.destroyed)
                {
                    Call(script, message);
                }
            }
        }

        // An exception in a script is logged and the game goes on, as in the engine.
        static void Call(MonoBehaviour script, string message, params object[] arguments)
        {
            var key = (script.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
            {
                methods[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        static void Log(Exception e) => Console.Error.WriteLine($"{e.GetType().Name}: {e.Message}");

        // A coroutine of a script that is gone or inactive ends. One that waits resumes after Update,
        // in a later frame: a WaitWhile's condition is first asked in the next frame.
        static void RunCoroutines()
        {
            foreach (var coroutine in coroutines.ToList())
            {
                if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutine.done = true;
                }
                else if (!coroutine.done && coroutine.frame < frame && now >= coroutine.until && !Waiting(coroutine))
                {
                    Advance(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void Advance(Coroutine coroutine)
        {
            try
            {
                if (coroutine.routine.MoveNext())
                {
                    var current = coroutine.routine.Current;
                    coroutine.wait = current as WaitWhile;
                    coroutine.until = current is WaitForSeconds wait ? now + wait.seconds : 0;
                    coroutine.frame = frame;
                    return;
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
            coroutine.done = true;
        }

        static bool Waiting(Coroutine coroutine)
        {
            try
            {
                return coroutine.wait != null && coroutine.wait.keepWaiting;
            }
            catch (Exception e)
            {
                Log(e);
                coroutine.done = true;
                return true;
            }
        }

        static void DestroyDoomed()
        {
            foreach (var target in doomed.ToList())
            {
                Remove(target);
            }
            doomed.Clear();
        }

        static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform)
                {
                    Remove(child.gameObject);
                }
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.transform.SetParent(null);
                objects.Remove(gameObject);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }
}
