/*
 * Plays a three-panel story while the next scene loads in the background, and holds scene
 * activation until the last fade or a skip. Awake schedules four overlay fades on fixed delays
 * that swap the story panels. Start picks the scene from tutorial and bonus state and starts the
 * load. Clicking next completes pending fades early. Both activation paths read loadingAsync,
 * which Start sets.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using GameScripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingStory : MonoBehaviour
{
    public Button btNext, btSkip;

    public GameObject story1, story2, story3;
    public Image imgOverlay;
    private AsyncOperation loadingAsync;

    private Tweener[] arrTweener;

    private int _currentNext;

    private void Awake()
    {
        _currentNext = 0;
        btNext.onClick.AddListener(OnClickNext);
        btSkip.onClick.AddListener(OnClickSkip);
        btSkip.gameObject.SetActive(false);
        arrTweener = new Tweener[4];
        arrTweener[0] = imgOverlay.DOFade(0, .9f).SetDelay(.1f).SetEase(Ease.Linear);
        // Fades to opaque at 2.5 s, then swaps story1 for story2 under that cover and fades back
        // out; every delay counts from Awake, so tweens 2 and 3 follow at 5 s and 7.5 s.
        arrTweener[1] = imgOverlay.DOFade(1, .75f).SetDelay(2.5f).SetEase(Ease.InOutQuart).OnComplete(() =>
        {
            imgOverlay.DOFade(0, .75f).SetEase(Ease.Linear);
            story1.SetActive(false);
            story2.SetActive(true);
        });
        arrTweener[2] = imgOverlay.DOFade(1, .75f).SetDelay(5).SetEase(Ease.InOutQuart).OnComplete(() =>
        {
            imgOverlay.DOFade(0, .75f).SetEase(Ease.Linear);
            story2.SetActive(false);
            story3.SetActive(true);
        });
        arrTweener[3] = imgOverlay.DOFade(1, .75f).SetDelay(7.5f).SetEase(Ease.InOutQuart).OnComplete(() =>
        {
            loadingAsync.allowSceneActivation = true;
        });
    }

    private IEnumerator Start()
    {
        if (GameManager.instance.tutorialStep == TutorialStep.GamePlay)
            loadingAsync = SceneManager.LoadSceneAsync(8);
        else if (GameManager.instance.bonusItem.isSkipZone1)
        {
            GameManager.instance.bonusItem.isSkipZone1 = false;
            GameController.instance.level = 1;
            loadingAsync = SceneManager.LoadSceneAsync(4);
        }
        else
        {
            GameController.instance.level = 0;
            loadingAsync = SceneManager.LoadSceneAsync(3);
        }

        loadingAsync.allowSceneActivation = false;
        var timeNext = .5f;
        // Stops at 0.9 progress, where Unity holds a load whose activation is disabled, or after
        // 0.5 s, so the skip button appears within half a second.
        while (loadingAsync.progress < .9f && timeNext > 0)
        {
            timeNext -= Time.deltaTime;
            yield return null;
        }

        btSkip.gameObject.SetActive(true);
        yield return loadingAsync;
    }

    private void OnClickSkip()
    {
        AudioController.SoundClickButton();
        loadingAsync.allowSceneActivation = true;
    }

    private void OnClickNext()
    {
        _currentNext++;
        switch (_currentNext)
        {
            case 1:
                // Kill(true) completes the tween at once, so its OnComplete swaps panels now; the
                // later tweens keep their original delays.
                arrTweener[0].Kill(true);
                arrTweener[1].Kill(true);
                break;
            case 2:
                arrTweener[2].Kill(true);
                break;
            case 3:
                arrTweener[3].Kill(true);
                break;
        }
    }
}
