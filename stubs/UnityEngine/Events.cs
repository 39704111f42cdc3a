// Stand-in for Unity's events (UnityEngine.Events), written from what the game's scripts call; no Unity code.
// The listeners are what the scene would wire in the inspector.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;
        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}
