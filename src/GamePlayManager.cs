/*
 * Stores the last awakened instance in a static field. Its coroutines show a warning object, wait
 * three seconds and then hide it, and they run only when a caller starts them.
 */
using System.Collections;
using UnityEngine;

public class GamePlayManager : MonoBehaviour
{

    public static GamePlayManager Instance;
    public GameObject animalsCrossingWarning;
    public GameObject animalsOnTrackWarning;

    void Awake()
    {
        Instance = this;
    }

    public IEnumerator ShowAnimalsCrossing() => ShowWarning(animalsCrossingWarning);

    public IEnumerator ShowAnimalsOnTrack() => ShowWarning(animalsOnTrackWarning);

    IEnumerator ShowWarning(GameObject warning)
    {
        warning.SetActive(true);
        yield return new WaitForSeconds(3);
        warning.SetActive(false);
    }
}
