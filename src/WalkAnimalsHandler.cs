using UnityEngine;

public class WalkAnimalsHandler : MonoBehaviour
{

    NavigateAnimal[] animals;

    // Use this for initialization
    void Start()
    {
        // Gathered once in Start; animals added later are not started.
        animals = gameObject.GetComponentsInChildren<NavigateAnimal>();
    }

    public void StartAllAnimals()
    {
        foreach (NavigateAnimal a in animals)
        {
            a.ActivateAnimal(1, 3f);
        }
    }
   
    // Update is called once per frame
    void Update()
    {

    }
}
