/*
 * Plays the click clip once through its audio source, reached via _instance after Awake.
 */
using UnityEngine;

public class SoundManager_Script : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip buttonClick;

    public static SoundManager_Script _instance;

    void Awake()
    {
        _instance = this;
    }

    public void buttonClickSound()
    {
        audioSource.PlayOneShot(buttonClick);
    }
}
