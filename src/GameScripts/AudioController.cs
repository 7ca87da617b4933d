/*
 * Keeps the last awakened component as a static instance and plays its click clip once through its
 * AudioSource.
 */
using UnityEngine;

namespace GameScripts
{
    public class AudioController : MonoBehaviour
    {
        public static AudioController instance { get; private set; }
        public AudioSource audioSource;
        public AudioClip clickClip;

        private void Awake() => instance = this;

        public static void SoundClickButton() => instance.audioSource.PlayOneShot(instance.clickClip);
    }
}
