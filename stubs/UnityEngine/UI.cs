// Stand-in for Unity's UI package (UnityEngine.UI): the components keep the state the scripts set.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
    }

    public sealed class Button : Selectable { }

    public sealed class Toggle : Selectable { }

    public sealed class Slider : Selectable
    {
        public float value;
    }

    public sealed class Text : MonoBehaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public sealed class Image : MonoBehaviour
    {
        float fill = 1;

        /// <summary>Kept within 0..1.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}
