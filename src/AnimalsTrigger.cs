/*
 * Reacts once to a trigger by type: crossing animals walk, justRun animals run at speed 12, and
 * escape animals wait for the horn before running at the handler's default speed 7. Each case
 * starts a GamePlayManager coroutine, and the collider is then disabled.
 */
using UnityEngine;



public class AnimalsTrigger : MonoBehaviour
{

    public TriggerTypeAnimal triggerType;
    [SerializeField] private AnimalsHandler _animalHandler;
    private SoundController _soundControl;
    private bool triggered;


    // Use this for initialization
    void Start()
    {

    }

    public void AnimalsTriggered()
    {
        // animals crossing
        if (triggerType == TriggerTypeAnimal.crossing)
        {
            _animalHandler.StartAllAnimalsWalking();
            GamePlayManager.Instance.StartCoroutine(GamePlayManager.Instance.ShowAnimalsCrossing());

        }

        //animals escaping
        if (triggerType == TriggerTypeAnimal.escape)
        {
            GamePlayManager.Instance.StartCoroutine(GamePlayManager.Instance.ShowAnimalsOnTrack());
            _soundControl = FindObjectOfType<SoundController>();
            // Update polls this flag and clears it after the run starts, so the run command goes
            // out once.
            triggered = true;

        }


        // animals fast on track

        if (triggerType == TriggerTypeAnimal.justRun)
        {
            _animalHandler.StartAllAnimalsRun(12);
            GamePlayManager.Instance.StartCoroutine(GamePlayManager.Instance.ShowAnimalsOnTrack());
        }


        gameObject.GetComponent<Collider>().enabled = false;

    }

    void Update()
    {
        if (triggered && _soundControl._HornSource.isPlaying)
        {
            _animalHandler.StartAllAnimalsRun();
            triggered = false;
        }
    }




 
}
