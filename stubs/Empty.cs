// Stand-ins for namespaces that MainScript names and calls nothing in.
namespace UnityEngine.SceneManagement
{
}

namespace DG.Tweening
{
}
