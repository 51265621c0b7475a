using UnityEngine;

/// <summary>
/// The rocket: once launched it keeps flying along its up at its speed.
/// </summary>
public class Controller : MonoBehaviour
{
    public enum ControlType
    {
        RocketCenter
    }

    [SerializeField]
    private float speed = 35f;

    private ControlType controlType;

    // Set by Launch; null until the rocket flies.
    private Rigidbody body;

    private void FixedUpdate()
    {
        if (body != null)
        {
            body.velocity = transform.up * speed;
        }
    }

    public void SetControlType(ControlType controlType)
    {
        this.controlType = controlType;
    }

    public void Launch()
    {
        body = GetComponent<Rigidbody>();
    }
}
