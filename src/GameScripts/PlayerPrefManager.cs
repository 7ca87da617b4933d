/*
 * Wraps PlayerPrefs integers. Health is keyed by player number (for example CurrentHealth1) and
 * defaults to 3; the last chosen player and the tutorial step default to 0.
 */
using UnityEngine;

namespace GameScripts
{
    public static class PlayerPrefManager
    {
        public static int GetCurrentHealth(PlayerName player) => PlayerPrefs.GetInt("CurrentHealth" + (int)player, 3);

        public static int GetLastUnlockedChoosedPlayer() => PlayerPrefs.GetInt("LastUnlockedChoosedPlayer", 0);

        public static int GetTutorialStep() => PlayerPrefs.GetInt("TutorialStep", 0);

        public static void SetTutorialStep(int step) => PlayerPrefs.SetInt("TutorialStep", step);
    }
}
