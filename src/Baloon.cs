/*
 * A pickup that, once a collider tagged Player enters its trigger, replays a particle burst at its
 * own position, reports collection through a callback and destroys itself.
 */
using System;
using UnityEngine;

public class Baloon : MonoBehaviour
{
    private ParticleSystem pickup;
    private Action onCollected;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            pickup.transform.position = transform.position;
            pickup.gameObject.SetActive(true);

            pickup.Clear();

            // Stop then Play restarts the burst from its beginning.
            pickup.Stop();
            pickup.Play();

            onCollected?.Invoke();
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Must run before any trigger, since pickup is used without a null check.
    /// </summary>
    public void Init(ParticleSystem pickup, Action onCollected)
    {
        this.pickup = pickup;
        this.onCollected = onCollected;
    }
}
