// Stand-in for the Unity engine's runtime services and built-in components (no Unity runs here).
// Nothing is rendered and no physics is simulated: components hold what the scripts set, and the
// phone's own services print what a phone would show or do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The last frame's length, scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Engine.Now; } }
        public static readonly float fixedDeltaTime = 0.02f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Kept in the file that the host names, so values stay between runs.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t');
                    values[parts[0]] = parts[1];
                }
            }
        }

        /// <summary>
        /// Every SetInt, SetFloat and DeleteAll writes the whole file at once. Unity writes prefs
        /// on PlayerPrefs.Save or on quit.
        /// </summary>
        static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            if (file != null)
            {
                File.WriteAllLines(file, lines);
            }
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value.ToString("R", CultureInfo.InvariantCulture);
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }
    }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Unknown }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static void OpenURL(string url)
        {
            Engine.Print("[phone] open URL " + url);
        }

        public static void Quit()
        {
            Engine.Print("[phone] quit");
            Engine.QuitRequested = true;
        }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        internal static bool spinning;

        public static void Vibrate()
        {
            Engine.Print("[phone] vibrate");
        }

        /// <summary>
        /// The style is ignored here. Unity applies it to the next spinner shown.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

        public static void StartActivityIndicator()
        {
            spinning = true;
            Engine.Print("[phone] spinner on");
        }

        public static void StopActivityIndicator()
        {
            if (spinning)
            {
                spinning = false;
                Engine.Print("[phone] spinner off");
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print("[log] " + message);
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.Keys.Contains(key); }
    }

    public enum ForceMode { Acceleration }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>Acceleration: the velocity grows by force times the fixed time step.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force * Time.fixedDeltaTime;
        }
    }

    public class Collider : Component { }

    public class WheelCollider : Collider
    {
        public bool isGrounded;
    }

    public class Camera : Behaviour { }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Engine.Print("[sound] " + name);
        }
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class Light : Behaviour
    {
        public Color color;
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color;
        public Vector2 offset;

        /// <summary>
        /// The property name is ignored and the one stored offset is set. Unity sets the offset of
        /// the named texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 value) { offset = value; }

        public override string ToString()
        {
            return name + (color.a > 0 ? " " + color : "") + (offset.x != 0 || offset.y != 0 ? " offset " + offset : "");
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }
}
