// Stand-in for Unity's UI (UnityEngine.UI): a button that can be pressed or not, and a text.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
