// Stand-in for Unity's Collider; the trigger comes by GameObject.SendMessage.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
