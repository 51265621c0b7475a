using UnityEngine;

public class SkyGenerator : MonoBehaviour
{
    // The current level; static, so it survives reloading the scene.
    public static int Level = 1;
}
