// Stand-in for Unity's Coroutine: a running routine and when it goes on.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal int resumeFrame;
        internal float resumeAt;
        internal bool stopped;
    }
}
