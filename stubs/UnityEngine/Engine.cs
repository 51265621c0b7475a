// The stand-in's own player loop, where Unity's player runs the scripts: frames, coroutines, focus,
// and the scene file's part, setting serialized fields. Not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Facebook.Unity;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyAtFrameEnd = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frameCount;

        // As a scene file does: sets a component's [SerializeField] field by name.
        public static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        // Each frame: Start where due, FixedUpdate, physics, Update, coroutines, LateUpdate, then the frame's Destroy calls.
        public static void Frames(int count)
        {
            for (var i = 0; i < count; i++)
            {
                frameCount++;
                foreach (var behaviour in Behaviours().Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                CallAll("FixedUpdate");
                foreach (var body in Object.FindObjectsOfType<Rigidbody>()) body.transform.position += body.velocity * Time.fixedDeltaTime;
                CallAll("Update");
                foreach (var routine in coroutines.ToList())
                {
                    if (routine.stopped || routine.owner is object && routine.owner.destroyed) coroutines.Remove(routine);
                    else if (frameCount >= routine.resumeFrame && Time.time >= routine.resumeAt && (routine.owner is null || routine.owner.gameObject.activeSelf)) Step(routine);
                }
                CallAll("LateUpdate");
                destroyAtFrameEnd.ToList().ForEach(o => o.Remove());
                destroyAtFrameEnd.Clear();
            }
        }

        // The application gains or loses the focus, as when an ad covers it; on a phone it is paused while covered.
        public static void SetFocus(bool hasFocus)
        {
            CallAll("OnApplicationFocus", hasFocus);
            CallAll("OnApplicationPause", !hasFocus);
        }

        // For tests: every object, coroutine and saved pref gone, time at 0, the outside SDKs' stand-ins new.
        public static void Reset()
        {
            objects.ToList().ForEach(o => o.Remove());
            destroyAtFrameEnd.Clear();
            coroutines.Clear();
            frameCount = 0;
            PlayerPrefs.DeleteAll();
            Amplitude.Reset();
            FB.Reset();
            MoPubAndroid.Reset();
        }

        internal static void Awake(Component component)
        {
            var behaviour = component as MonoBehaviour;
            if (behaviour == null || behaviour.awake) return;
            behaviour.awake = true;
            Call(behaviour, "Awake");
        }

        internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            if (behaviour.destroyed || !behaviour.gameObject.activeSelf) return;
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Coroutine { owner = owner, body = body };
            coroutines.Add(routine);
            Step(routine);
            return routine;
        }

        // What the outside SDKs' stand-ins answer runs on a later frame, never inside the call.
        internal static void Later(float delay, Action action)
        {
            StartCoroutine(null, After(delay, action));
        }

        private static IEnumerator After(float delay, Action action)
        {
            yield return new WaitForSeconds(delay);
            action();
        }

        private static void Step(Coroutine routine)
        {
            if (!routine.body.MoveNext())
            {
                coroutines.Remove(routine);
                return;
            }
            routine.resumeFrame = frameCount + 1;
            routine.resumeAt = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        private static MonoBehaviour[] Behaviours()
        {
            return Object.FindObjectsOfType<MonoBehaviour>();
        }

        private static void CallAll(string method, params object[] args)
        {
            foreach (var behaviour in Behaviours()) Call(behaviour, method, args);
        }
    }
}
