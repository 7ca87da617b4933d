/*
 * Loads the MoreGame JSON text resource in a coroutine and stores its games array, each entry with
 * a name and link, in a static field. The games field stays null until the coroutine runs past its
 * yield.
 */
using System;
using System.Collections;
using UnityEngine;

namespace GameScripts
{
    public static class MoreGameContext
    {
        public static MoreGame[] games;

        public static IEnumerator LoadJSON()
        {
            var request = Resources.LoadAsync<TextAsset>("MoreGame");
            yield return request;
            games = JsonUtility.FromJson<MoreGameList>(((TextAsset)request.asset).text).games;
        }

        [Serializable]
        public class MoreGame
        {
            public string name, link;
        }

        [Serializable]
        public class MoreGameList
        {
            public MoreGame[] games;
        }
    }
}
