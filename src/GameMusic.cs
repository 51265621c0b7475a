/*
 * Keeps a single music object alive across scene loads and starts its sound looping on Start.
 */
using UnityEngine;
using Dordevel.SoundController;

public class GameMusic : MonoBehaviour
{
    [SerializeField]
    private SoundName musicName;

    private ISound musicSound;

    private static GameMusic instance;

    private void Awake()
    {
        if (instance == null) instance = this;
        if (instance != this)
        {
            // Removes only this duplicate component, not its GameObject, and the return skips
            // DontDestroyOnLoad.
            DestroyImmediate(this);
            return;
        }

        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    private void Start()
    {
        musicSound = SoundController.Instance.CreateSound(musicName).SetRepeats().Build();
        musicSound.Play();
    }
}
