/*
 * Runs the throw. OnGUI draws a vertical bar filled to barDisplay, which Update swings between 0
 * and 1. Space, or an upward swipe longer than minSwipeDistY, spawns top at muzzle with forward
 * force 7000 plus 2000 × barDisplay. Each throw sets attimi and increments shot in gameVariables,
 * which blocks further throws and freezes the bar until secondBall clears attimi.
 */
using UnityEngine;

public class shooting : MonoBehaviour {

	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Rigidbody top;
	public Transform muzzle;
		/// <summary>
		/// Screen position and size of the bar in GUI pixels.
		/// </summary>
		public Vector2 pos = new Vector2(20, 40);
	public Vector2 size = new Vector2(20, 60);
	public float speed = 0.5f;
		public float minSwipeDistY = 100;
				public float minSwipeDistX = 100;
		private Vector2 startPos;

		gameVariables getir=new gameVariables();

	int eksi;
	private float barDisplay=0; //between 0.0 and 1.0


	KeyCode sol=KeyCode.A;
	KeyCode sag=KeyCode.D;
	KeyCode atis=KeyCode.Space;

	void onStart(){
	}

	void OnGUI()
	{ 
		GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));
				GUI.Box(new Rect(0,0, size.x,size.y), progressBarEmpty);
				// The inner group clips to the bottom fraction: with size.y 60 and barDisplay 0.25
				// it starts at y 45 with height 15.
				GUI.BeginGroup(new Rect(0, size.y - size.y*barDisplay, size.x, size.y*barDisplay));
					// Shifting the full texture up by the same 45 pixels keeps only its bottom
					// part visible inside the clip.
					GUI.Box(new Rect(0,-size.y+size.y*barDisplay, size.x, size.y),progressBarFull);
				GUI.EndGroup();
				
				GUI.EndGroup();
				
	}

	void Update(){
		// Speed flips sign at each end so the bar climbs and falls between 0 and 1; at 0.5 a full
		// sweep takes two seconds.
		// While a ball is in flight the bar stands still.
		if(!getir.GetAttimi())
		barDisplay += speed * Time.deltaTime;
		
		// A long frame can carry barDisplay past 1 or below 0, so it is clamped before the
		// direction flips.
		if(barDisplay>=1 && !getir.GetAttimi()){
			
			eksi=0;
			barDisplay=1;
			speed*=(-1);
		}else if(barDisplay<=0 && !getir.GetAttimi()){
			eksi=1;
			barDisplay=0;
			speed*=(-1);
		}
	
			
		

		if (Input.GetKey (atis) && !getir.GetAttimi()) {
			getir.SetAttimi(true);
			getir.SetShot(getir.GetShot()+1);
			Rigidbody clone = Instantiate(top, muzzle.position, muzzle.rotation);
				// Force runs from 7000 with an empty bar to 9000 with a full one.
				clone.AddForce(muzzle.forward*(2000*barDisplay+7000));

			
		}



			if (Input.touchCount >0 ){
			
			Touch touch = Input.touches[0];
			switch(touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;
				
			case TouchPhase.Ended:

					float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
					if(swipeDistVertical >minSwipeDistY)
					{					

						float swipeValueV = Mathf.Sign(touch.position.y - startPos.y);
						float swipeValueH = Mathf.Sign(touch.position.x - startPos.x);
						// Mathf.Sign gives only 1 or -1, so this just tests for an upward swipe.
						if(swipeValueV > 0.2f && !getir.GetAttimi())
						{
							getir.SetAttimi(true);
							getir.SetShot(getir.GetShot()+1);
							Rigidbody clone = Instantiate(top, muzzle.position, muzzle.rotation);
							clone.AddForce(muzzle.forward*(2000*barDisplay+7000));
							// Sideways push of ±50; Mathf.Sign returns 1 for zero, so a perfectly
							// vertical swipe pushes right.
							clone.AddForce(muzzle.right*swipeValueH*50);
							
						}
						
						
					}
					
					
					
					
					break;
			}
			
			
			
			}

	}
}
