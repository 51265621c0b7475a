// The start: does Unity's part for the game's scene, reading one command a line from standard input
// and printing the state after each. Each command happens in a frame, which runs after it.
using System;
using System.Linq;
using Dordevel;
using UnityEngine;
using UnityEngine.SceneManagement;

// Registering first makes the name known to the LoadScene below.
GameScene.Register();
SceneManager.LoadScene(GameScene.Name);
Engine.Frames(1);
PrintState();

string line;
while ((line = Console.ReadLine()) != null)
{
    // RemoveEmptyEntries keeps extra spaces from shifting the argument; an empty line gives no
    // words, so command is null and falls to the default help text.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var command = words.FirstOrDefault();
    // Tested before the switch because a break inside the switch would leave only the switch, not
    // the loop.
    if (command == "quit") break;
    switch (command)
    {
        case "next":
            // The level changes only while its button is shown, as it would for a player clicking
            // it.
            if (GameScene.NextButton.activeSelf) GameScene.Gui.GoNextLevel();
            break;
        case "prev":
            if (GameScene.PrevButton.activeSelf) GameScene.Gui.GoPrevLevel();
            break;
        case "launch":
            GameScene.Gui.Launch();
            break;
        case "frames":
            // frames runs its N frames itself, so the single frame below is skipped; words[1] must
            // be present and an integer, and no exception here is caught.
            Engine.Frames(int.Parse(words[1]));
            break;
        case "hit":
            var balloon = GameScene.Balloons[int.Parse(words[1])];
            // Calls the balloon's OnTriggerEnter with the rocket's collider, as if the rocket had
            // flown into it; Unity's == treats a destroyed balloon as null, so the check above
            // skips it.
            if (balloon != null) balloon.gameObject.SendMessage("OnTriggerEnter", GameScene.Rocket.GetComponent<Collider>());
            break;
        case "interstitial":
            DordevelLocator.getPlugin().ShowInterstitial();
            break;
        case "rewarded":
            DordevelLocator.getPlugin().ShowRewardedVideoAd(() => Console.WriteLine("rewarded video completed"),
                () => Console.WriteLine("rewarded video closed"));
            break;
        default:
            Console.WriteLine("commands: next, prev, launch, frames N, hit N, interstitial, rewarded, quit");
            // continue skips both the frame and the state print for an unknown command.
            continue;
    }
    if (command != "frames") Engine.Frames(1);
    PrintState();
}

static void PrintState()
{
    // The music count covers every AudioSource in the scene that is playing, not just the music.
    Console.WriteLine("level " + SkyGenerator.Level
        + "; buttons: prev " + (GameScene.PrevButton.activeSelf ? "shown" : "hidden")
        + ", next " + (GameScene.NextButton.activeSelf ? "shown" : "hidden")
        + "; rocket velocity " + GameScene.Rocket.GetComponent<Rigidbody>().velocity
        + "; camera " + GameScene.Camera.transform.position + " size " + GameScene.Camera.orthographicSize.ToString("F2")
        + "; layer " + GameScene.Layer.transform.position
        + "; balloons left " + GameScene.Balloons.Count(b => b != null)
        + "; music sources playing " + UnityEngine.Object.FindObjectsOfType<AudioSource>().Count(s => s.isPlaying)
        + "; variant " + GameScene.Experiment.GetVarianName());
}
