// Stand-in for the touch-input helper (UnityStandardAssets.CrossPlatformInput): the on-screen
// joystick and buttons, here the host, set the axes and buttons that the scripts read.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();

        /// <summary>
        /// A name never set reads 0.
        /// </summary>
        public static float GetAxis(string name)
        {
            return axes.TryGetValue(name, out float value) ? value : 0f;
        }

        /// <summary>
        /// True while the button is held; a name never set reads false.
        /// </summary>
        public static bool GetButton(string name)
        {
            return buttons.TryGetValue(name, out bool value) && value;
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        public static void SetButtonDown(string name)
        {
            buttons[name] = true;
        }

        public static void SetButtonUp(string name)
        {
            buttons[name] = false;
        }
    }
}

// Named only by using lines.
namespace UnityStandardAssets.Characters.FirstPerson
{
}
