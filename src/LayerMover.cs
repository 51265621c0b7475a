/*
 * After the camera moves each frame, places this layer at the camera's x and y divided by
 * ScrollOffset, keeping its own z; 2 gives half speed.
 */
using UnityEngine;

public class LayerMover : MonoBehaviour
{
    [SerializeField]
    private Transform mainCamera;

    [SerializeField]
    private float ScrollOffset = 2f;

    private void LateUpdate()
    {
        var position = mainCamera.position / ScrollOffset;
        transform.position = new Vector3(position.x, position.y, transform.position.z);
    }
}
