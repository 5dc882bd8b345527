// Stand-in for the Unity engine: MonoBehaviour's invokes and coroutines, counted in scaled time
// by EngineHost, and WaitForSeconds.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal bool running { get { return enabled && gameObject.live; } }

        public void Invoke(string methodName, float time)
        {
            EngineHost.Schedule(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.Cancel(this, methodName);
        }

        /// <summary>
        /// Unlike Unity's StartCoroutine, which returns a Coroutine handle, this one returns
        /// nothing.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            EngineHost.StartRoutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
