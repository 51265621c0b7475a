// Stand-in for Unity's SerializeField: marks a field that the scene sets (here Engine.SetField).
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}
