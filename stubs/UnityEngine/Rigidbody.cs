// Stand-in for Unity's Rigidbody: Engine moves its transform by its velocity each frame.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }
}
