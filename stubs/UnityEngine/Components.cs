// Stand-in for the Unity engine: the components and types the scripts name, kept as plain state
// (no animation, sound or rendering is produced).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            bools.TryGetValue(name, out value);
            return value;
        }
    }

    public class Animation : Behaviour
    {
        string playing;

        /// <summary>
        /// This only records the name; nothing plays, and no time passes for the clip.
        /// </summary>
        public void Play(string clip)
        {
            playing = clip;
        }

        public bool IsPlaying(string clip)
        {
            return playing == clip;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// This only logs the clip's name, where Unity plays the sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("AudioSource.PlayOneShot: " + clip.name);
        }
    }

    public class Camera : Behaviour
    {
    }

    public struct RaycastHit
    {
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
    }
}
