/*
 * Picks one experiment variant per install and stores it in PlayerPrefs. Reports the variant's
 * name to Amplitude as the user property exp, and during Awake applies its control type and camera
 * rotation to the scene's Controller and FollowCamera.
 */
using System;
using UnityEngine;

public class ExperimentController : MonoBehaviour
{
    [Serializable]
    public class ExpConfig
    {
        public string Name;
        public Controller.ControlType ControlType = Controller.ControlType.RocketCenter;
        public bool RotateCamera;
    }

    [SerializeField]
    private ExpConfig[] configs;

    [SerializeField]
    private int variant;

    private void Awake()
    {
        // A stored -1 means no key yet, which triggers a random pick that is saved so later
        // launches reuse it; with 3 configs, Range(0, 3) yields 0, 1 or 2.
        variant = PlayerPrefs.GetInt("expConfig", -1);
        if (variant < 0)
        {
            variant = UnityEngine.Random.Range(0, configs.Length);
            PlayerPrefs.SetInt("expConfig", variant);
        }
        Amplitude.Instance.setUserProperty("exp", configs[variant].Name);

        ApplyVariant(variant);
    }

    private void ApplyVariant(int variant)
    {
        FindObjectOfType<Controller>().SetControlType(configs[variant].ControlType);
        FindObjectOfType<FollowCamera>().RotateWithRocket = configs[variant].RotateCamera;
    }

    public string GetVarianName()
    {
        return configs[variant].Name;
    }
}
