// Stand-in for the Unity engine's UI and TextMeshPro: texts, buttons, a dropdown and input validators.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }

    // A UI button calls its script's method when pressed; the host calls that method.
    public class Button : Component
    {
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TextMeshPro : Component
    {
        public string text { get; set; }
    }

    public class TextMeshProUGUI : Component
    {
        public string text { get; set; }
    }

    public class TMP_Dropdown : Component
    {
        public int value { get; set; }
    }

    public abstract class TMP_InputValidator
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
