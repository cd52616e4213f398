// A stand-in for the Unity engine: the UI and TextMeshPro components that the scripts read and set.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text = "";
    }

    public class TMP_Dropdown : MonoBehaviour
    {
        public int value;
    }

    public class TMP_InputField : MonoBehaviour
    {
        public string text = "";
    }
}
