/*
 * Once the mission is complete, detaches the follow point from its parent. After a one-second
 * wait, it walks this object back and forth between two set transforms with its walk animation.
 * Start looks up the follow point by tag every second.
 */
using UnityEngine;
using System.Collections;

public class GameOverDogMovemet : MonoBehaviour {

	GameObject target;
	public Transform target1;
	public Transform target2;
	
	GameObject playerTarget;

	float rotationSpeed = 3f;
	float moveSpeed = 2f;
	float targetNumber=1;

	RaycastHit hit;

	public bool waitToMove;



	// Use this for initialization
	void Start () {

		InvokeRepeating ("findTarget", 0f, 1f);
	
	}

	// Update is called once per frame
	void Update () {

	if (GuiController.missionComplete) 
		{
			target.transform.parent = null;
			if(waitToMove)
			{

				DogMoveAfterGameOver ();

			}


			// A new one-second coroutine starts on every frame the mission is complete. Each only
			// sets waitToMove to true, so the first to finish starts the walk.
			StartCoroutine(waitToMoveDog());

		}
	}

	void findTarget()
	{

		target = GameObject.FindWithTag ("followPoint");

	}

	void DogMoveAfterGameOver()
	{
		// targetNumber switches between 1 and 2, so the dog walks back and forth between target1
		// and target2. It turns around once it is within 1 unit of a target.
		if(targetNumber==1)
		{
		float distance1 = (target1.position - transform.position).magnitude;
		if (distance1 > 1f) {
				transform.GetComponent<Animation>().Play("walk");
			Vector3 direction = target1.position - transform.position;
			// The turn toward the target is gradual and the step is along the current facing, so
			// the path curves into the target.
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);

			transform.position+=transform.forward*moveSpeed*Time.deltaTime;
		}
		if(distance1<1f)
				{
				
				targetNumber=2f;
				}
		}

		else if(targetNumber==2)
		{
		float distance2 = (target2.position - transform.position).magnitude;
		if (distance2 > 1f) {
				transform.GetComponent<Animation>().Play("walk");
			Vector3 direction = target2.position - transform.position;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
			
			transform.position+=transform.forward*moveSpeed*Time.deltaTime;
		}
		if(distance2<1f)
				{
				targetNumber=1f;
				}
		}
	}

	IEnumerator waitToMoveDog()
	{
		yield return new WaitForSeconds (1);
		waitToMove = true;
		
	}
}
