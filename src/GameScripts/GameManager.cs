using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

#if FBSDK
using  Facebook.Unity;
#endif

namespace GameScripts
{
    /// <summary>
    /// Game data helper.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public static Action<int> onGemChange { get; set; } = null;
        public static Action<int> onCoinChange { get; set; } = null;
        public static GameManager instance { get; private set; } = null;
        public BonusItem bonusItem;
        private TutorialStep _tutorialStep;

        public int playerStartHealth
        {
            get
            {
                return PlayerPrefManager.GetCurrentHealth(playingCharacter);
            }
        }

        public int playGameCount { get; set; }

        public bool isPlayOnce { get; set; }
        public bool isAdShowing { get; set; }

        public PlayerName playingCharacter
        {
            get
            {
                if (instance.tryCharacter != PlayerName.NONE)
                {
                    return instance.tryCharacter;
                }

                else return (PlayerName)PlayerPrefManager.GetLastUnlockedChoosedPlayer();
            }
        }

        public PlayerName tryCharacter { get; set; } = PlayerName.NONE;

        public float countDowBuyDoubleReward { get; set; }

        public TutorialStep tutorialStep
        {
            get { return _tutorialStep; }
            set
            {
                _tutorialStep = value;
                PlayerPrefManager.SetTutorialStep((int)_tutorialStep);
            }
        }

        private void Awake()
        {
            if (instance)
            {
                DestroyImmediate(gameObject);
                return;
            }

            instance = this;

            DontDestroyOnLoad(gameObject);

            Application.targetFrameRate = 60;

            Context.Init();

            Singleton<AdmobAds>.Instance.RequestInterstitial();

            StartCoroutine(MoreGameContext.LoadJSON());

            _tutorialStep = (TutorialStep)PlayerPrefManager.GetTutorialStep();

            playGameCount = 0;
            countDowBuyDoubleReward = 5400f;
            ClearBonusItem();
        }

        void Update()
        {
            if (playGameCount > 0)
            {
                if (countDowBuyDoubleReward >= 0)
                {
                    countDowBuyDoubleReward -= Time.unscaledDeltaTime; //SEC
                }
            }
        }


        public void ClearBonusItem()
        {
            bonusItem = new BonusItem();
        }

        public void UpdateAchievement(string achieName, float progressPercent = 100, Action<bool> callback = null)
        {
            progressPercent = Mathf.Clamp(progressPercent, 0, 100);
            if (Social.localUser.authenticated)
                Social.ReportProgress(achieName, progressPercent, callback);
            else
                Social.localUser.Authenticate((bool success) =>
                {
                    if (!success)
                        return;
                    Social.ReportProgress(achieName, progressPercent, callback);
                });
        }

        public void ShowAchievement()
        {
            if (Social.localUser.authenticated)
                Social.ShowAchievementsUI();
            else
                Social.localUser.Authenticate((bool success) =>
                {
                    if (!success)
                    {
                        PopupController.ShowPopup("No Internet connection !");
                        return;
                    }

                    Social.ShowAchievementsUI();
                });
        }
    }
}
