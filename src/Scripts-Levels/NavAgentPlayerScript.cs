/*
 * Walks the player's NavMeshAgent to the point clicked or touched, drives the animator's
 * "isMoving" flag from the agent's velocity, and mirrors the model to face its horizontal travel.
 */
using UnityEngine;

public class NavAgentPlayerScript : MonoBehaviour {

	NavMeshAgent agent;
	public float direction = 1;

	Animator anim;
	NavMeshAgent myBody;

	public bool isMoving;
	
	bool facingLeft = true;
	
	void Start(){

		// Height at spawn; every chosen target is flattened to it.
		yAxis = gameObject.transform.position.y;
		agent = GetComponent<NavMeshAgent> ();
		anim = GetComponentInChildren<Animator>();
		myBody = GetComponent<NavMeshAgent>();
	}
	
	bool hasEndPoint = false;
	Vector3 endPoint;
	float yAxis;

	void Update(){

		if (myBody.velocity == new Vector3 (0, 0, 0)) 
		{
			isMoving = false;
			
		} else {
			
			isMoving = true;
		}
		
		anim.SetBool("isMoving",isMoving);
		
		if (myBody.velocity.x > 0 && facingLeft)
		{
			Flip();
		}
		
		if (myBody.velocity.x < 0 && !facingLeft)
		{
			Flip();
		}

		// && binds tighter than ||, so this means a first touch beginning or a press of mouse
		// button 0.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began || Input.GetMouseButtonDown(0))
		{
			RaycastHit	hit;
			Vector3 screenPoint = Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition;
			Ray ray = Camera.main.ScreenPointToRay(screenPoint);
			
			if (Physics.Raycast(ray, out hit))
			{
				hasEndPoint = true;
				endPoint = hit.point;
				endPoint.y = yAxis;
			}
		}
		if (hasEndPoint)
		{
			if(!Mathf.Approximately(gameObject.transform.position.magnitude,endPoint.magnitude))
			{
				// Re-sent each frame while a target is set; with direction -1 a hit at (3, y, 5)
				// becomes (-3, -y, -5).
				agent.SetDestination(direction * endPoint);
				
			}
		}

		if (hasEndPoint)
		{
			// Compares only distances from the world origin, then drops the target.
			if(Mathf.Approximately(gameObject.transform.position.magnitude,endPoint.magnitude))
			{
				hasEndPoint = false;
			}
		}
	}
	
	void Flip()
	{
		facingLeft = !facingLeft;
		
		Vector3 scaleBug = transform.localScale;
		scaleBug.x *= -1;
		transform.localScale = scaleBug;
	}
}
