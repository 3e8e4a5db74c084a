// Stand-in for Unity's UI and scene manager (no Unity runs here): UI components hold what the
// scripts set; a scene load is carried out at the end of the frame, as in Unity.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Scrollbar : Behaviour
    {
        float position;
        public float value { get { return position; } set { position = Mathf.Clamp01(value); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestLoad(sceneName);
        }
    }
}
