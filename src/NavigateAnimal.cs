/*
 * Sends one animal to a fixed target with its NavMeshAgent, setting the Animator "state" and speed
 * per call. Hitting a TrainDriver-tagged object kills its whole group.
 */
using UnityEngine;
using UnityEngine.AI;


public class NavigateAnimal : MonoBehaviour
{

    [SerializeField] public NavMeshAgent agent;
    [SerializeField] private Transform _target;
    [SerializeField] private NavMeshData _navMesh;
    [HideInInspector] public Animator _animator;

  
    // Use this for initialization
    void Start()
    {
        _animator = GetComponent<Animator>();
    }


    public void ActivateAnimal(int stateIndex=1, float _speed=3f)
    {

        // The Animator is only fetched in Start, so earlier calls do nothing.
        if (_animator == null)
        {
            return;
        }

        _animator.SetInteger("state", stateIndex);
        agent.speed = _speed;
        agent.SetDestination(_target.position);
        
       
    }



    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("TrainDriver"))
        {
            Debug.Log(" train hits"+transform.parent.parent.name);
            // Requires the AnimalsHandler on this animal's grandparent.
            transform.parent.parent.GetComponent<AnimalsHandler>().KillAllAnimals();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
