/*
 * Each Awake makes the newest SoundManager the shared Instance, whose buttonClick source
 * Play_ButtonClick plays.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource buttonClick;

    void Awake()
    {
        Instance = this;
    }

    public void Play_ButtonClick()
    {
        buttonClick.Play();
    }
}
