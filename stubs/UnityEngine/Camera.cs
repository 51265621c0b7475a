// Stand-in for Unity's Camera; nothing is rendered.
namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize { get; set; } = 5;
    }
}
