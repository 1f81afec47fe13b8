using UnityEngine;

public class navigation : MonoBehaviour {
	public Transform target;
	private NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();
		// Destination is set only once here, so later moves of target are not followed.
		agent.SetDestination (target.position);		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
