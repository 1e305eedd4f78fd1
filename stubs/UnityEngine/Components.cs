// Stand-in for the game engine's built-in components (UnityEngine): physics body and collider,
// animator, audio, sprite and the UI's RectTransform. No physics, animation or sound runs here:
// each keeps what the scripts set, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A body of mass 1; the host moves it and fires its triggers.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>
        /// A force over one physics step: velocity grows by force x Time.fixedDeltaTime.
        /// </summary>
        public void AddForce(Vector3 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }
    }

    public class Collider : Component
    {
    }

    public class Sprite : Object
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();

        /// <summary>
        /// A parameter is a trigger or a bool, as its first call makes it, as the controller
        /// declares it; a call of the other kind does nothing.
        /// </summary>
        public void SetTrigger(string name)
        {
            if (!parameters.ContainsKey(name) || triggers.Contains(name))
            {
                triggers.Add(name);
                parameters[name] = true;
            }
        }

        public void SetBool(string name, bool value)
        {
            if (!triggers.Contains(name))
            {
                parameters[name] = value;
            }
        }

        /// <summary>
        /// A trigger that was set reads true; a name never set reads false.
        /// </summary>
        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out bool value) && value;
        }

        /// <summary>
        /// The clip's speed: no clip plays here.
        /// </summary>
        public void SetFloat(string name, float value)
        {
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class RectTransform : Component
    {
        public enum Axis { Horizontal, Vertical }

        /// <summary>
        /// The size along each axis, indexed by Axis.
        /// </summary>
        public readonly float[] size = new float[2];

        public void SetSizeWithCurrentAnchors(Axis axis, float value)
        {
            size[(int)axis] = value;
        }
    }
}
