// Stand-ins for Unity's scene, UI, purchasing and game-center modules, and for the AdMob ad service.

public class AdmobAds
{
    public int interstitialRequests;

    public void RequestInterstitial() => UnityEngine.Debug.Log("AdmobAds.RequestInterstitial " + ++interstitialRequests);
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int activeScene = -1;

        /// <summary>
        /// Unlike Unity, which loads the scene's content, this stub only logs and sets activeScene
        /// to the index once activation is allowed.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var operation = new AsyncOperation();
            MonoBehaviour.coroutines.Add(operation.Load(sceneBuildIndex));
            return operation;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = new() { a = 1 };
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new();

        public void Tap()
        {
            if (gameObject.activeSelf)
                onClick.ForEach(call => call());
        }

        public class ButtonClickedEvent : List<Action>
        {
            public void AddListener(Action call) => Add(call);
        }
    }
}

namespace UnityEngine.Purchasing { }

namespace UnityEngine.SocialPlatforms.GameCenter { }
