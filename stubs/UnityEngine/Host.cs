// Stand-in for the game engine's services (UnityEngine): the clock, the screen, the save folder,
// the accelerometer, the log and JSON. The host sets what the device would.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int height = 1080;
    }

    public static class Application
    {
        public static string persistentDataPath = Directory.GetCurrentDirectory();
    }

    public static class Input
    {
        /// <summary>
        /// The device's accelerometer.
        /// </summary>
        public static Vector3 acceleration;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Public fields to and from JSON, handed on to System.Text.Json.
    /// </summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        /// <summary>
        /// Malformed text throws ArgumentException.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, options);
            }
            catch (JsonException e)
            {
                throw new ArgumentException(e.Message, e);
            }
        }
    }
}
