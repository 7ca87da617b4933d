/*
 * Plays the loading story on the console. Each pass runs one second at 60 frames, prints the shown
 * panel and the overlay alpha, and taps Next or Skip when the typed line is next or skip. The loop
 * ends once a scene index becomes active.
 */
using GameScripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var story = Load();
for (var second = 1; Play(1) < 0; second++)
{
    Console.WriteLine($"{second} s: panel {(story.story1.activeSelf ? 1 : story.story2.activeSelf ? 2 : 3)}, overlay alpha {story.imgOverlay.color.a:0.00}");
    (Console.ReadLine() switch { "next" => story.btNext, "skip" => story.btSkip, _ => null })?.Tap();
}
Console.WriteLine("Next scene: " + SceneManager.activeScene);

public partial class Program
{
    public static LoadingStory Load()
    {
        var game = new GameObject();
        game.AddComponent<GameManager>();
        var audio = game.AddComponent<AudioController>();
        (audio.audioSource, audio.clickClip) = (game.AddComponent<AudioSource>(), new AudioClip());
        new GameObject().AddComponent<PopupController>().text = new GameObject().AddComponent<Text>();
        // The screen stays inactive while its fields are set, so its components wake only at
        // SetActive(true), after every reference is assigned.
        var screen = Hidden();
        var story = screen.AddComponent<LoadingStory>();
        (story.btNext, story.btSkip) = (new GameObject().AddComponent<Button>(), new GameObject().AddComponent<Button>());
        (story.story1, story.story2, story.story3) = (new GameObject(), Hidden(), Hidden());
        story.imgOverlay = screen.AddComponent<Image>();
        screen.SetActive(true);
        return story;
    }

    public static int Play(float seconds)
    {
        // Rounding fixes the frame count: 0.55 s gives 33 frames of 1/60 s each.
        for (var frame = 0; frame < Math.Round(seconds * 60); frame++)
            MonoBehaviour.Frame(1f / 60);
        return SceneManager.activeScene;
    }

    static GameObject Hidden()
    {
        var gameObject = new GameObject();
        gameObject.SetActive(false);
        return gameObject;
    }
}
