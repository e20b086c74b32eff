// Stands in for Unity's navigation.
namespace UnityEngine.AI;

public class NavMeshData { }

public class NavMeshAgent : Component
{
    public float speed;
    /// <summary>
    /// This stub only logs; Unity plans and follows a path.
    /// </summary>
    public void SetDestination(Vector3 target) => Debug.Log($"{name} heads for {target} at speed {speed}");
    public void Stop() => Debug.Log($"{name} stops");
}
