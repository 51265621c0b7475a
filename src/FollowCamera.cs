/*
 * Each physics step eases the camera 10% toward the target plus offset, and optionally toward the
 * target's rotation. It also zooms the orthographic camera out as the target speeds up.
 */
using UnityEngine;

/// <summary>
/// Follow the target with constant offset.
/// </summary>
public class FollowCamera : MonoBehaviour
{
    [SerializeField]
    private Vector3 offset;

    [SerializeField]
    private Transform target;

    [SerializeField]
    private Rigidbody targetRb;

    [SerializeField]
    private Camera mainCamera;

    public bool RotateWithRocket;

    private void FixedUpdate()
    {
        if (target != null)
        {
            transform.position = Vector3.Lerp(transform.position, target.position + offset, 0.1f);
            if (RotateWithRocket)
            {
                transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, 0.1f);
            }
            if (targetRb != null)
            {
                // The zoom target is speed divided by 0.7, with a floor of 25: at speed 35 the
                // size heads toward 50, and below 17.5 it heads toward 25.
                mainCamera.orthographicSize = Mathf.Lerp(mainCamera.orthographicSize, Mathf.Max(25, targetRb.velocity.magnitude/0.7f), 0.1f);
            }
            else
            {
                mainCamera.orthographicSize = 25;
            }
        }
    }

    public void SetTarget(Transform target)
    {
        this.target = target;
        // Caches the Rigidbody; without one, the size snaps to 25 every step.
        this.targetRb = target.GetComponent<Rigidbody>();
    }
}
