// A stand-in for the Unity engine: its frame loop. This is not engine API; in Unity the engine runs
// the frames itself, here the start calls Frames.Run.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Frames
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(IEnumerator routine, double due)> waiting = new List<(IEnumerator routine, double due)>();
        static double gameTime;

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        // Runs the routine to its next yield; a WaitForSeconds resumes it after that much game time,
        // any other yield at the end of the next frame.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((routine, gameTime + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
            }
        }

        // Drops every object of the last scene, its coroutines and its game time.
        public static void NewScene()
        {
            behaviours.Clear();
            started.Clear();
            waiting.Clear();
            gameTime = 0;
        }

        // One frame: Start once on every behaviour not yet started, Update on every behaviour of an
        // active object, then game time advances and due coroutines resume.
        public static void Run(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (started.Add(behaviour))
                {
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, "Update");
                }
            }
            gameTime += deltaTime;
            foreach ((IEnumerator routine, double due) entry in waiting.ToArray())
            {
                if (entry.due <= gameTime)
                {
                    waiting.Remove(entry);
                    Resume(entry.routine);
                }
            }
        }

        // Start and Update are private in the scripts, so they are found by name.
        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
