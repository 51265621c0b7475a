// Stand-in for Unity's Time: game time grows by the fixed step each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float fixedDeltaTime => 0.02f;

        public static float deltaTime => fixedDeltaTime;

        public static float time => Engine.frameCount * fixedDeltaTime;
    }
}
