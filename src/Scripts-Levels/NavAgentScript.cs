using UnityEngine;

public class NavAgentScript : MonoBehaviour {

	NavMeshAgent agent;
	public float direction = 1;

	Transform player;

	void Start(){

		agent = GetComponent<NavMeshAgent> ();
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update(){

		agent.SetDestination(direction * player.position);
	}
}
