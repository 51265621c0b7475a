/*
 * Tests the sound builder's repeats, group volumes, 3D placement, fades and source reuse. The
 * constructor adds a SoundController whose resources hold a single short clip named Beep.
 */
using Dordevel.SoundController;
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
    public SoundTests()
    {
        // Each test reaches this controller through SoundController.Instance.
        var controller = new GameObject("Sounds").AddComponent<SoundController>();
        // A tenth of a second: five frames.
        Engine.SetField(controller, "resources", new SoundResources
        {
            music = new AudioClip[0],
            sounds = new[] {AudioClip.Create("Beep", 4410, 1, 44100, false)}
        });
    }

    [Fact]
    public void RepeatsPlayThenCallTheListener()
    {
        var completed = 0;
        var sound = SoundController.Instance.CreateSound("Beep").SetRepeats(2).SetOnCompleteListener(() => completed++).Build();
        sound.Play();
        // Two five-frame plays last about ten frames, so the sound still plays after 7 frames and
        // has stopped by 17.
        Engine.Frames(7);
        Assert.True(sound.IsPlaying());
        Engine.Frames(10);
        Assert.False(sound.IsPlaying());
        // The listener ran once for the whole sound, not once per repeat.
        Assert.Equal(1, completed);
    }

    [Fact]
    public void VolumeIsTheSoundsTimesItsGroups()
    {
        PlayerPrefs.SetFloat("Sounds", 0.5f);
        // The Sounds group is set to 0.5, while the unset Music group reads as 1.
        Assert.Equal(1, SoundController.Instance.GetVolume(SoundResources.Group.Music));
        var builder = SoundController.Instance.CreateSound("Beep").SetVolume(0.8f).Set3DPosition(new Vector3(1, 2, 3));
        var source = builder.GetAudioSource();
        var sound = builder.Build();
        sound.Play();
        // Sound volume 0.8 times group volume 0.5 gives 0.4.
        Assert.Equal(0.4f, source.volume, 4);
        // Giving a 3D position makes the source fully spatial.
        Assert.Equal(1, source.spatialBlend);
        AssertNear(new Vector3(1, 2, 3), source.transform.position);
        sound.SetVolume(1);
        // 1 times the group's 0.5 gives 0.5.
        Assert.Equal(0.5f, source.volume, 4);

        sound.SetAllowedToUse();
        // Once marked allowed to use, the source is handed out again by the next CreateSound.
        Assert.Same(source, SoundController.Instance.CreateSound("Beep").GetAudioSource());
    }

    [Fact]
    public void FadesRiseAfterPlayAndFallBeforeStopping()
    {
        var builder = SoundController.Instance.CreateSound("Beep").SetRepeats().SetEffect(Effect.FadeIn, 1).SetEffect(Effect.FadeOut, 1);
        var source = builder.GetAudioSource();
        var sound = builder.Build();
        sound.Play();
        // Five frames make a tenth of a second, so a one-second fade takes 50 frames, and after 25
        // frames the volume sits near 0.5.
        Assert.Equal(0, source.volume);
        Engine.Frames(25);
        Assert.InRange(source.volume, 0.4f, 0.6f);
        Engine.Frames(30);
        Assert.Equal(1, source.volume);

        sound.Stop();
        Engine.Frames(25);
        // Stop starts the fade out rather than stopping, so the sound is still playing halfway
        // through it.
        Assert.True(sound.IsPlaying());
        Assert.InRange(source.volume, 0.4f, 0.6f);
        Engine.Frames(30);
        Assert.False(sound.IsPlaying());

        sound.Play();
        // ForceStop stops at once, without the fade.
        sound.ForceStop();
        Assert.False(sound.IsPlaying());
        sound.Destroy();
        Engine.Frames(1);
        // The source's object is destroyed one frame after Destroy.
        Assert.True(source == null);
    }
}
