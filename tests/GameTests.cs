/*
 * xUnit checks that drive the game through Program's Load and Play. Engine state is static and
 * shared, so the constructor plays nine seconds to let earlier coroutines finish, resets the
 * active scene to -1 and builds a fresh story. Each test then taps buttons, plays frames, and
 * asserts panels, scene indices, saved data, achievements and native calls.
 */
using GameScripts;
using UnityEngine;
using Xunit;
using static Program;
using static Xunit.Assert;

public class GameTests
{
    LoadingStory story;
    GameManager game;

    public GameTests()
    {
        Play(9);
        UnityEngine.SceneManagement.SceneManager.activeScene = -1;
        story = Load();
        game = GameManager.instance;
    }

    [Fact]
    public void TheStoryPlaysItself()
    {
        // Expects panel 2 between 3.2 and 3.3 s, panel 3 between 5.7 and 5.8 s, and a scene
        // between 8.2 and 8.3 s.
        Play(3.2f);
        True(story.story1.activeSelf);
        Play(.1f);
        True(story.story2.activeSelf);
        Play(2.4f);
        True(story.story2.activeSelf);
        Play(.1f);
        True(story.story3.activeSelf);
        Equal(-1, Play(2.4f));
        NotEqual(-1, Play(.1f));
    }

    [Fact]
    public void NextFinishesThePendingFade()
    {
        Play(.5f);
        story.btNext.Tap();
        True(story.story2.activeSelf);
        Play(5.5f);
        story.btNext.Tap();
        Equal(-1, Play(.1f));
        story.btNext.Tap();
        story.btNext.Tap();
        NotEqual(-1, Play(1f / 60));
    }

    [Fact]
    public void SkipLoadsTheChosenScene()
    {
        // Taps Skip, waits 33 frames, taps again and returns the scene one frame later.
        int Skip(LoadingStory screen)
        {
            screen.btSkip.Tap();
            Play(.55f);
            screen.btSkip.Tap();
            return Play(1f / 60);
        }
        game.tutorialStep = TutorialStep.GamePlay;
        Equal(8, Skip(story));
        // With the tutorial done and the skip-zone flag set, expects scene 4, the flag cleared and
        // level 1. Without the flag, expects scene 3 and level 0.
        game.tutorialStep = TutorialStep.Done;
        game.bonusItem.isSkipZone1 = true;
        Equal((4, false, 1), (Skip(Load()), game.bonusItem.isSkipZone1, GameController.instance.level));
        Equal((3, 0), (Skip(Load()), GameController.instance.level));
        // Each Load replaces AudioController.instance, so only the last screen's clicks are
        // counted.
        Equal(3, AudioController.instance.audioSource.played);
    }

    [Fact]
    public void GameDataAchievementsAndAdsWork()
    {
        PlayerPrefs.SetInt("LastUnlockedChoosedPlayer", 1);
        PlayerPrefs.SetInt("CurrentHealth1", 5);
        PlayerPrefs.SetInt("CurrentHealth2", 4);
        // Health is read as CurrentHealth plus the player number: first for the last unlocked
        // player 1, then for the tried player 2.
        Equal(5, game.playerStartHealth);
        game.tryCharacter = (PlayerName)2;
        Equal(4, game.playerStartHealth);
        Play(1);
        game.playGameCount = 1;
        Play(1);
        Equal(5399, game.countDowBuyDoubleReward, .01);
        Equal(2, MoreGameContext.games.Length);
        game.UpdateAchievement("failed");
        game.ShowAchievement();
        Empty(Social.progress);
        True(PopupController.instance.gameObject.activeSelf);
        Equal("No Internet connection !", PopupController.instance.text.text);
        Social.localUser.signInSucceeds = true;
        // Progress is expected to be clamped to 0..100, so 150 becomes 100 and -5 becomes 0.
        game.UpdateAchievement("over", 150);
        game.UpdateAchievement("under", -5);
        Social.localUser.authenticated = false;
        game.ShowAchievement();
        Equal("Achievements: [over, 100], [under, 0]", Social.shown);
        Equal(1, GGManager.wudian);
        GGManager.getwudian();
        GGManager.showAD(9);
        GGManager.showAD(3);
        GGManager.hideBanner();
        GGManager.Quit();
        var (bridge, activity) = ("org.roid.sharp.ILBridge.", "com.unity3d.player.UnityPlayer.currentActivity");
        Single(AndroidJavaObject.calls, bridge + "getMediaFlag()");
        Equal([bridge + "mediaLoadBanner(False)", bridge + "mediaLoadInter()", bridge + "mediaHideBanner()", bridge + $"exit({activity})"],
            AndroidJavaObject.calls[^4..]);
        game.tutorialStep = TutorialStep.Done;
        UnityEngine.Object.DestroyImmediate(game.gameObject);
        Load();
        False(new GameObject().AddComponent<GameManager>());
        Equal((TutorialStep.Done, 60, 2), (GameManager.instance.tutorialStep, Application.targetFrameRate, Singleton<AdmobAds>.Instance.interstitialRequests));
    }
}
