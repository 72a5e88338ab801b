// Stand-in for Unity's event and UI types: only the members the scripts and the start call.
namespace UnityEngine.Events
{
    public class UnityEvent
    {
        System.Action calls;

        public void AddListener(System.Action call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public bool isProcess;
    }

    public class InputField : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new();
    }
}
