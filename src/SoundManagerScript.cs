/*
 * Awake caches the sibling AudioSource statically, so that AudioSource must be added first.
 */
using UnityEngine;

public class SoundManagerScript : MonoBehaviour
{
    public static AudioSource buttonAudioSource;

    void Awake()
    {
        buttonAudioSource = GetComponent<AudioSource>();
    }
}
