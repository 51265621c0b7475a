// Stand-in for Unity's Application.
namespace UnityEngine
{
    public static class Application
    {
        // The build's integrity check: this stand-in is no genuine build, so it always refuses.
        public static bool genuine => false;
    }
}
