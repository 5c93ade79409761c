// Stand-in for Unity's UI module (UnityEngine.UI) and for UnityEngine.SceneManagement: only Text.text,
// which the store writes its balance to. SceneManagement is only named by store.cs's using lines.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
}
