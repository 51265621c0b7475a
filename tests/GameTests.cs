/*
 * Runs the game scene through its GUI, rocket, follow camera, scrolling layer, balloons,
 * experiment and music, checking each by the state it leaves. Each test sets any prefs it needs
 * and then calls LoadGame, which loads the scene and runs one frame. After that, changes only show
 * once Engine.Frames has stepped the engine. SkyGenerator.Level, PlayerPrefs and the music object
 * carry over a scene reload, while GameScene.Gui is replaced by it.
 */
using System.Linq;
using Dordevel.SoundController;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void LevelButtonsFollowTheLevelAndReloadTheScene()
    {
        // The saved level is 2, but SceneTest sets SkyGenerator.Level to 1, so the scene opens at
        // level 1 with Prev hidden.
        PlayerPrefs.SetInt("level", 2);
        LoadGame();
        var gui = GameScene.Gui;
        Assert.False(GameScene.PrevButton.activeSelf);
        Assert.True(GameScene.NextButton.activeSelf);

        // Going back from level 1 leaves the level at 1 and keeps the same Gui, which shows the
        // scene was not reloaded.
        gui.GoPrevLevel();
        Assert.Equal(1, SkyGenerator.Level);
        Assert.Same(gui, GameScene.Gui);

        gui.GoNextLevel();
        // The reload only takes effect after a frame, when a new Gui replaces the old one.
        Engine.Frames(1);
        Assert.Equal(2, SkyGenerator.Level);
        Assert.NotSame(gui, GameScene.Gui);
        Assert.True(GameScene.PrevButton.activeSelf);
        // At level 2, which equals the saved pref, Next is hidden and Prev is shown.
        Assert.False(GameScene.NextButton.activeSelf);

        GameScene.Gui.GoPrevLevel();
        Engine.Frames(1);
        Assert.Equal(1, SkyGenerator.Level);
        Assert.True(GameScene.NextButton.activeSelf);
    }

    [Fact]
    public void LaunchHidesTheButtonsAndFliesAlongTheRocketsUp()
    {
        PlayerPrefs.SetInt("level", 2);
        LoadGame();
        var rocket = GameScene.Rocket.transform;
        // A 30 degree tilt makes rocket.up differ from world up, so the checks below prove that
        // the launch follows the rocket's own axis.
        rocket.rotation = Quaternion.Euler(0, 0, 30);

        GameScene.Gui.Launch();
        Assert.False(GameScene.NextButton.activeSelf);
        Engine.Frames(1);

        AssertNear(rocket.up * 35, GameScene.Rocket.GetComponent<Rigidbody>().velocity);
        // One fixed step at that velocity from the origin gives the expected position.
        AssertNear(rocket.up * 35 * Time.fixedDeltaTime, rocket.position);
    }

    [Fact]
    public void CameraFollowsTurnsAndZoomsWithTheRocket()
    {
        LoadGame();
        var camera = GameScene.FollowCamera.transform;
        var rocket = GameScene.Rocket.transform;
        rocket.position = new Vector3(10, 0, 0);
        var start = camera.position;
        Engine.Frames(1);
        // Each frame the camera moves a tenth of the way toward the rocket plus CameraOffset.
        AssertNear(Vector3.Lerp(start, rocket.position + GameScene.CameraOffset, 0.1f), camera.position);

        rocket.rotation = Quaternion.Euler(0, 0, 90);
        GameScene.FollowCamera.RotateWithRocket = true;
        GameScene.Gui.Launch();
        // After 150 frames the camera has turned to the rocket's up, and its size is checked
        // against 50 to two decimal places.
        Engine.Frames(150);
        AssertNear(rocket.up, camera.rotation * Vector3.up);
        Assert.Equal(50, GameScene.Camera.orthographicSize, 2);

        // This target has no Rigidbody, and one frame later the size is exactly 25.
        GameScene.FollowCamera.SetTarget(new GameObject("No body").transform);
        Engine.Frames(1);
        Assert.Equal(25, GameScene.Camera.orthographicSize);
    }

    [Fact]
    public void LayerStandsAtTheCameraDividedByItsScrollOffset()
    {
        LoadGame();
        var layer = GameScene.Layer.transform;
        layer.position = new Vector3(0, 0, 5);
        GameScene.Camera.transform.position = new Vector3(4, 8, -10);
        Engine.Frames(1);
        var camera = GameScene.Camera.transform.position;
        // With the camera at x 4 and y 8, the layer is expected at 2 and 4, keeping its own z of
        // 5.
        AssertNear(new Vector3(camera.x / 2, camera.y / 2, 5), layer.position);
    }

    [Fact]
    public void OnlyThePlayerCollectsABalloon()
    {
        LoadGame();
        var balloon = GameScene.Balloons[1];
        // SendMessage calls the trigger handler directly, and a collider that is not on the rocket
        // leaves the balloon in place.
        balloon.gameObject.SendMessage("OnTriggerEnter", new GameObject("Bird").AddComponent<Collider>());
        Engine.Frames(1);
        Assert.True(balloon != null);
        Assert.False(GameScene.Pickup.isPlaying);

        balloon.gameObject.SendMessage("OnTriggerEnter", GameScene.Rocket.GetComponent<Collider>());
        Assert.Contains("collected balloon 1", Lines());
        Assert.True(GameScene.Pickup.isPlaying);
        Assert.True(GameScene.Pickup.gameObject.activeSelf);
        // The pickup effect is moved to the balloon's position.
        AssertNear(balloon.transform.position, GameScene.Pickup.transform.position);
        Engine.Frames(1);
        // The balloon is gone only after the next frame, which is when Unity carries out Destroy.
        Assert.True(balloon == null);
    }

    [Fact]
    public void ExperimentPicksSavesAndAppliesAVariant()
    {
        LoadGame();
        // A missing pref reads as -1, so the range check proves that loading picked a variant and
        // saved it.
        var variant = PlayerPrefs.GetInt("expConfig", -1);
        Assert.InRange(variant, 0, 2);
        var name = GameScene.Experiment.GetVarianName();
        Assert.Equal(new[] {"A", "B", "C"}[variant], name);
        Assert.Contains("Amplitude user property exp: " + name, Lines());
        Assert.Equal(variant > 0, GameScene.FollowCamera.RotateWithRocket);

        // Loading again with a saved value reuses it and does not pick a new one.
        PlayerPrefs.SetInt("expConfig", 1);
        LoadGame();
        Assert.Equal("B", GameScene.Experiment.GetVarianName());
        Assert.True(GameScene.FollowCamera.RotateWithRocket);
    }

    [Fact]
    public void OneMusicLoopsThroughASceneReload()
    {
        PlayerPrefs.SetInt("level", 2);
        LoadGame();
        // Single also asserts that exactly one AudioSource exists after the first load.
        var music = Object.FindObjectsOfType<AudioSource>().Single();
        Assert.True(music.isPlaying);
        Assert.True(music.loop);

        GameScene.Gui.GoNextLevel();
        Engine.Frames(100);
        // The same source is still playing after the reload, and no second GameMusic or
        // SoundController remains.
        Assert.Same(music, Object.FindObjectsOfType<AudioSource>().Single(s => s.isPlaying));
        Assert.Single(Object.FindObjectsOfType<GameMusic>());
        Assert.Single(Object.FindObjectsOfType<SoundController>());
    }
}
