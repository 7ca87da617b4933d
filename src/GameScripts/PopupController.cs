/*
 * A single popup whose Awake records it as the static instance and hides it. ShowPopup sets its
 * text and shows it, so Awake must have run first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameScripts
{
    public class PopupController : MonoBehaviour
    {
        public static PopupController instance { get; private set; }
        public Text text;

        private void Awake()
        {
            instance = this;
            gameObject.SetActive(false);
        }

        public static void ShowPopup(string message)
        {
            instance.text.text = message;
            instance.gameObject.SetActive(true);
        }
    }
}
