/*
 * Moves the camera. a/d keys and horizontal swipes shift it along x within the same ±2.3 limits as
 * PlayerSteering. Once its z falls below -50 it follows the object named "top(Clone)", keeping the
 * offset taken at Start. Running in LateUpdate places the follow after every Update of the frame.
 */
using UnityEngine;

public class kamera : MonoBehaviour {
	/// <summary>
	/// Private and unserialized, so it starts null and is found by name only once the camera passes
	/// z -50.
	/// </summary>
	GameObject player;
	private Vector3 offset;
		private float x;
		private float y;
		private float z;
		private gameVariables getir=new gameVariables();
	float speed = 3F;
	public GameObject directionTarget;
		public float minSwipeDistY = 100;
		public float minSwipeDistX = 100;
		private Vector2 startPos;
	// Use this for initialization
	void Start () {
		// Example: camera at (0,10,-230) and target at (0.1,3.2,-180.6) give an offset of
		// (-0.1,6.8,-49.4).
		offset = transform.position - directionTarget.transform.position;
		if (player != null) {
			transform.position = player.transform.position + offset;
		}

	}
	
	// Update is called once per frame
	void LateUpdate () {
		if (Input.GetKey ("a"))
		{
			// a moves while x is above -2.3, d while it is below 2.3.
				if(transform.position.x>-2.3f){
				transform.Translate (- Vector3.right * speed* Time.deltaTime);
				}
		
		}
		if (Input.GetKey ("d"))
		{
			if(transform.position.x< 2.3f ){
				transform.Translate (Vector3.right * speed* Time.deltaTime);
				
			}
			
		}
		// The lookup frame only finds the ball; following starts on the next frame.
		if (transform.position.z < -50) {
				if (player == null) {
						player = GameObject.Find ("top(Clone)");
				} else {
						// Once the ball is destroyed, Unity's == null on player is true again, so
						// the next frame searches anew.
						transform.position = player.transform.position + offset;
				}
		} 
		else {
				if(getir.GetyeniOyun())
				getir.SetyeniOyun(false);
		}
		if (Input.touchCount >0 ){
			
			Touch touch = Input.touches[0];
			switch(touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;
				
			case TouchPhase.Ended:
					
					float swipeDistHorizontal = (new Vector3(touch.position.x, 0 ,0) - new Vector3(startPos.x, 0, 0)).magnitude;
					
					
					if(swipeDistHorizontal > minSwipeDistX)
					{						
						float swipeValue = Mathf.Sign(touch.position.x - startPos.x);											
						if(swipeValue > 0)

						{
						transform.Translate(Vector3.right* swipeValue);
							
			
						}
						else if(swipeValue<0)
						{
						transform.Translate(Vector3.right*swipeValue);
							
			
						}
					}
					break;
			}
			
			
			
		}
	}
}
