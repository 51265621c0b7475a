// The game's scene, built as Unity's scene file would hold it; the example and the tests load it.
using System;
using System.Collections.Generic;
using Dordevel;
using Dordevel.SoundController;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the game's objects in code and keeps them in static fields, so Program can drive them by
/// command and print their state.
/// </summary>
public static class GameScene
{
    public const string Name = "Game";
    public static readonly Vector3 CameraOffset = new Vector3(0, 0, -10);

    public static GameObject PrevButton;
    public static GameObject NextButton;
    public static GuiController Gui;
    public static Controller Rocket;
    public static FollowCamera FollowCamera;
    public static Camera Camera;
    public static LayerMover Layer;
    public static ExperimentController Experiment;
    public static ParticleSystem Pickup;
    public static List<Baloon> Balloons;

    public static void Register()
    {
        // Program calls this before LoadScene(Name), so Build is known under that name when the
        // load asks for it.
        SceneManager.Register(Name, Build);
    }

    private static void Build()
    {
        // DordevelPlugin's Awake runs here: it becomes the instance that DordevelLocator.getPlugin
        // returns and sets up its analytics and ads.
        new GameObject("Dordevel").AddComponent<DordevelPlugin>();
        var sounds = new GameObject("Sounds").AddComponent<SoundController>();
        // The resources field is private and serialized, so it is written through Engine.SetField
        // as a scene file would; 44100 * 60 samples at 44100 per second gives a 60-second stereo
        // clip, named after SoundName.Music so a lookup by that name finds it in the music group.
        Engine.SetField(sounds, "resources", new SoundResources
        {
            music = new[] {AudioClip.Create(SoundName.Music.ToString(), 44100 * 60, 2, 44100, true)},
            sounds = new AudioClip[0]
        });
        new GameObject("Music").AddComponent<GameMusic>();

        var rocket = new GameObject("Rocket") {tag = "Player"};
        Rocket = rocket.AddComponent<Controller>();
        // This is the body that Controller.Launch picks up; until then nothing sets the rocket's
        // velocity.
        rocket.AddComponent<Rigidbody>();
        rocket.AddComponent<Collider>();

        var camera = new GameObject("Camera");
        Camera = camera.AddComponent<Camera>();
        FollowCamera = camera.AddComponent<FollowCamera>();
        Engine.SetField(FollowCamera, "offset", CameraOffset);
        Engine.SetField(FollowCamera, "mainCamera", Camera);
        FollowCamera.SetTarget(rocket.transform);

        Layer = new GameObject("Background").AddComponent<LayerMover>();
        // LayerMover gets the camera's transform, not the Camera component.
        Engine.SetField(Layer, "mainCamera", camera.transform);

        PrevButton = new GameObject("Previous level");
        NextButton = new GameObject("Next level");
        Gui = new GameObject("Gui").AddComponent<GuiController>();
        // Program reads the activeSelf of these two objects to decide whether next and prev may
        // act.
        Engine.SetField(Gui, "leftButton", PrevButton);
        Engine.SetField(Gui, "rightButton", NextButton);
        Engine.SetField(Gui, "rocket", Rocket);

        // Its Awake reads the configs, so they are set while the object is inactive.
        var experiment = new GameObject("Experiment");
        experiment.SetActive(false);
        Experiment = experiment.AddComponent<ExperimentController>();
        // Three variants; only B and C set RotateCamera.
        Engine.SetField(Experiment, "configs", new[]
        {
            new ExperimentController.ExpConfig {Name = "A"},
            new ExperimentController.ExpConfig {Name = "B", RotateCamera = true},
            new ExperimentController.ExpConfig {Name = "C", RotateCamera = true}
        });
        experiment.SetActive(true);

        Pickup = new GameObject("Pickup").AddComponent<ParticleSystem>();
        // Kept inactive; all three balloons receive this one system through Init.
        Pickup.gameObject.SetActive(false);
        Balloons = new List<Baloon>();
        for (var i = 0; i < 3; i++)
        {
            var balloon = new GameObject("Balloon " + i).AddComponent<Baloon>();
            // The balloons stand 20 apart above the origin: i = 0, 1, 2 gives y = 20, 40, 60.
            balloon.transform.position = new Vector3(0, 20 * (i + 1), 0);
            // A for loop shares one i across its iterations, so without this copy every callback
            // would print 3.
            var index = i;
            balloon.Init(Pickup, () => Console.WriteLine("collected balloon " + index));
            // Program's "hit N" indexes this list, so N = 0 names the lowest balloon.
            Balloons.Add(balloon);
        }
    }
}
