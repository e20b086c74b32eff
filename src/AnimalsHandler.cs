/*
 * Picks one animal set at random, caches its NavigateAnimal children and drives them together:
 * walking, running at a chosen speed, or killing them and destroying them after a delay. Awake
 * turns off collisions within layer 17 and between layers 17 and 8.
 */
using UnityEngine;

public class AnimalsHandler : MonoBehaviour
{

    public NavigateAnimal[] animals;
    [SerializeField] private GameObject[] animalSets;
    public GameObject currentSet;

    

    // Use this for initialization
    void Awake()
    {
        Physics.IgnoreLayerCollision(17, 17);
        Physics.IgnoreLayerCollision(17, 8);
    }

    private void Start()
    {
        // The integer overload excludes the maximum, so any index of animalSets can come up.
        int randomIndex = Random.Range(0, animalSets.Length);
       
        //deactivate all animal sets first
        foreach (var item in animalSets)
        {
            item.SetActive(false);
        }

        //activate a random set
        currentSet = animalSets[randomIndex];
        currentSet.SetActive(true);

        // Only the active set's animals are cached, so every later call acts on that set alone.
        animals = currentSet.GetComponentsInChildren<NavigateAnimal>();

    }




    public void StartAllAnimalsWalking()
    {
        Debug.Log("Start Animals to walk");
        foreach (NavigateAnimal a in animals)
        {
           a.ActivateAnimal(1,3.5f);
        }
    }

    public void StartAllAnimalsRun(int speed=7)
    {
        foreach (NavigateAnimal a in animals)
        {
            a.ActivateAnimal(3, speed);
        }
    }

    public void KillAllAnimals()
    {
        foreach (NavigateAnimal a in animals)
        {
            a._animator.SetInteger("state",2);
            a.agent.Stop();
            Destroy(a.gameObject,5);
        }
    }

  
    // Update is called once per frame
    void Update()
    {

    }





}
