// Stand-in for Unity's SystemInfo: the device is this machine.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => System.Environment.MachineName;
    }
}
