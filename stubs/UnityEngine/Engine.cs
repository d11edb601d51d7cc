// Stand-in only: the engine's frame loop, which the Unity engine runs itself. The host builds the
// scenes through it, runs frames, moves the mouse and resets the engine between plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening.Core;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static int? pendingScene;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static GameObject mouseTarget;
        static int frame;

        /// <summary>The host's builder for a build index: it creates that scene's objects.</summary>
        public static void AddScene(int buildIndex, Action build)
        {
            scenes[buildIndex] = build;
        }

        /// <summary>Every object of that name, active or not, oldest first.</summary>
        public static GameObject[] FindAll(string name)
        {
            return objects.Where(o => o.name == name).ToArray();
        }

        /// <summary>The pointer in screen pixels, and whether the button is held.</summary>
        public static void SetMouse(Vector3 screenPosition, bool pressed)
        {
            Input.mousePosition = screenPosition;
            Input.pressed = pressed;
        }

        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray())
            {
                DestroyNow(o);
            }
            pendingDestroy.Clear();
            coroutines.Clear();
            TweenManager.Clear();
            pendingScene = null;
            mouseTarget = null;
            Input.pressed = Input.wasPressed = false;
            Time.now = 0;
            Application.openedURLs.Clear();
            Advertisements.Advertisement.gameId = null;
            ChartboostSDK.Chartboost.cached.Clear();
        }

        /// <summary>One frame: Start, mouse messages, Update, coroutines, tweens, destroys, a scene load, Start.</summary>
        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime;
            Time.now += FrameTime;
            CallStart();
            SendMouseMessages();
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.isActiveAndEnabled))
            {
                Call(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                // Only a destroyed owner ends a coroutine here; Unity also stops an object's
                // coroutines when the object is deactivated.
                if (!c.owner)
                {
                    coroutines.Remove(c);
                }
                else if (frame >= c.readyFrame && Time.now >= c.readyTime - 1e-6 && !Step(c))
                {
                    coroutines.Remove(c);
                }
            }
            TweenManager.Update(Time.deltaTime);
            foreach (Object o in pendingDestroy.ToArray())
            {
                if (o is GameObject go)
                {
                    DestroyNow(go);
                }
                else if (o is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            pendingDestroy.Clear();
            Input.wasPressed = Input.pressed;
            if (pendingScene is int index)
            {
                pendingScene = null;
                mouseTarget = null;
                foreach (GameObject o in objects.Where(o => o.transform.parent is null && !o.kept).ToArray())
                {
                    DestroyNow(o);
                }
                Console.WriteLine("scene " + index);
                scenes[index]();
            }
            CallStart();
        }

        /// <summary>Start for new behaviours; run at the end of a frame too, so that what the host does between frames finds them started.</summary>
        static void CallStart()
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && b.isActiveAndEnabled))
            {
                b.started = true;
                Call(b, "Start");
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void SendMouseMessages()
        {
            string message = null;
            if (Input.GetMouseButtonDown(0))
            {
                mouseTarget = UnderPointer();
                message = "OnMouseDown";
            }
            else if (Input.wasPressed && !Input.pressed)
            {
                message = "OnMouseUp";
            }
            else if (Input.pressed)
            {
                message = "OnMouseDrag";
            }
            if (mouseTarget && message != null)
            {
                foreach (MonoBehaviour b in mouseTarget.GetComponents<MonoBehaviour>().Where(b => b.isActiveAndEnabled))
                {
                    Call(b, message);
                }
            }
            if (message == "OnMouseUp")
            {
                mouseTarget = null;
            }
        }

        /// <summary>The topmost active object with a collider whose sprite holds the pointer.</summary>
        static GameObject UnderPointer()
        {
            Camera camera = Camera.main;
            if (!camera)
            {
                return null;
            }
            Vector3 p = camera.ScreenToWorldPoint(Input.mousePosition);
            // Hits are tested against the sprite's bounds on any object with a collider and ranked
            // by sorting order; Unity raycasts the collider shapes.
            return objects.Where(o => o.activeInHierarchy && o.components.Any(c => c is Collider || c is Collider2D))
                .Select(o => o.GetComponent<SpriteRenderer>())
                .Where(r => r != null && r.bounds.Contains(new Vector3(p.x, p.y, r.bounds.center.z)))
                .OrderByDescending(r => r.sortingOrder)
                .Select(r => r.gameObject)
                .FirstOrDefault();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            if (Step(c))
            {
                coroutines.Add(c);
            }
            return c;
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        static bool Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                return false;
            }
            c.readyFrame = frame + 1;
            // Any yield other than WaitForSeconds, a nested coroutine included, just waits one
            // frame, where Unity waits for the nested routine to finish.
            c.readyTime = c.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
            return true;
        }

        /// <summary>Whether a behaviour of the object has that method, so that SendMessage reaches it.</summary>
        public static bool Receives(GameObject o, string method)
        {
            return o.GetComponents<MonoBehaviour>().Any(b => Method(b.GetType(), method) != null);
        }

        internal static void Call(MonoBehaviour behaviour, string method)
        {
            if (behaviour is null)
            {
                return;
            }
            // Exceptions reach the caller and stop the frame, where Unity logs them and goes on; a
            // Start that returns IEnumerator only builds its iterator here and never runs as a
            // coroutine.
            Method(behaviour.GetType(), method)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>The parameterless method of that name, public or not, declared on the type or a base script.</summary>
        static MethodInfo Method(Type type, string method)
        {
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                for (Type t = type; info == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, method)] = info;
            }
            return info;
        }

        static void DestroyNow(GameObject o)
        {
            foreach (Transform child in o.transform.children.ToArray())
            {
                DestroyNow(child.gameObject);
            }
            o.transform.parent?.children.Remove(o.transform);
            o.destroyed = true;
            objects.Remove(o);
        }
    }
}
