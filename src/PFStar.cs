/*
 * Patrols a NavMeshAgent back and forth between target1 and target2, switching targets within two
 * units of the current one.
 */
using UnityEngine;

public class PFStar : MonoBehaviour {

    public Transform target1;
    public Transform target2;
    private Transform currentTarget;
    private bool onTarget1;

    NavMeshAgent agent;

    public void Start()
    {
        onTarget1 = true;
        currentTarget = target1;
        agent = GetComponent<NavMeshAgent>();
        agent.SetDestination(currentTarget.position); 
    }

    public void Update()
    {
        // Within 2 units of the current target, flips to the other target.
        if (agent.remainingDistance < 2f)
        {
            if (onTarget1) {
                onTarget1 = false;
                currentTarget = target2; 
            }
            else
            {
                onTarget1 = true;
                currentTarget = target1;
            }
        }
        // Setting the destination every frame keeps the agent following targets that move.
        agent.SetDestination(currentTarget.position);
    }

   
}
