/*
 * Only holds the horn's AudioSource, which Level assigns.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{

    public AudioSource _HornSource;
}
