/*
 * Moves this object sideways each frame. Holding a or d translates it along its local x axis at
 * speed units per second, but only while its world x stays inside ±2.3. A single-touch horizontal
 * swipe longer than minSwipeDistX pixels steps it one unit toward the swipe direction. startPos
 * carries the touch's start point from its Began frame to its Ended frame.
 */
using UnityEngine;

public class PlayerSteering : MonoBehaviour {
		public float minSwipeDistY = 100;
		public float minSwipeDistX = 100;
		private Vector2 startPos;
	/// <summary>
	/// Scaled by Time.deltaTime, so this is units per second: at 60 fps, 3 gives 0.05 per frame.
	/// </summary>
	float speed = 3F;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey ("a"))
		{
			// a moves while x is above -2.3, d while it is below 2.3.
				if(transform.position.x>-2.3f){
					transform.Translate (-Vector3.right * speed* Time.deltaTime);
				}
				
			
		}
		if (Input.GetKey ("d"))
		{
			if(transform.position.x< 2.3f ){
					transform.Translate (Vector3.right * speed* Time.deltaTime);
				
			}
			
		}
		if (Input.touchCount >0 ){
			
			Touch touch = Input.touches[0];
			switch(touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;
				
			case TouchPhase.Ended:
					
					// Only the x components are kept, so this equals the absolute horizontal
					// travel and any vertical movement is ignored.
					float swipeDistHorizontal = (new Vector3(touch.position.x, 0 ,0) - new Vector3(startPos.x, 0, 0)).magnitude;
					
					
					if(swipeDistHorizontal > minSwipeDistX)
					{						
						// Mathf.Sign yields ±1, so the step is always exactly one unit whatever
						// the swipe length.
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
