/*
 * Each frame sends the agent toward the player's current position, and turns this object to face
 * the player when close on either axis.
 */
using UnityEngine;
using UnityEngine.AI;

public class NavmeshAgentController : MonoBehaviour
{
    public GameObject player;
    public NavMeshAgent agent;
    // Update is called once per frame
    void Update()
    {
        agent.SetDestination(player.transform.position);

        if (Mathf.Abs(player.transform.position.x - transform.position.x ) <= 2f || Mathf.Abs(player.transform.position.z - transform.position.z ) <= 2f){
            transform.LookAt(player.transform);
        }
    }
}
