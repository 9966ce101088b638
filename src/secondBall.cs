using UnityEngine;

public class secondBall : MonoBehaviour {
	public GameObject kamera;
	public GameObject yonVerici;
	public GameObject lavuklar;
	public Transform lavukVerici;
	gameVariables getir=new gameVariables();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Runs when something reaches this collider at the end of the lane; fark is 1 after an odd
	/// throw and 0 after an even one.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		int fark=getir.GetShot()%2;
				bool tumLavuklar=getir.Getl1()&&getir.Getl2()&&getir.Getl3()&&getir.Getl4()&&getir.Getl5()&&getir.Getl6()&&getir.Getl7()&&getir.Getl8()&&getir.Getl9()&&getir.Getl10();
								
				// All ten flags set with no ball in flight spawns a new rack instead of ending the
				// throw, and clears the flags so that its pins score and one rack comes.
				if(tumLavuklar&&!getir.GetAttimi()){

			Instantiate(lavuklar, lavukVerici.position, lavukVerici.rotation);
			getir.Setl1(false);
			getir.Setl2(false);
			getir.Setl3(false);
			getir.Setl4(false);
			getir.Setl5(false);
			getir.Setl6(false);
			getir.Setl7(false);
			getir.Setl8(false);
			getir.Setl9(false);
			getir.Setl10(false);

		}
		else
		if((fark!=0)){
			if(collision.gameObject.tag=="ball"){
				getir.SetAttimi(false);
			Destroy(GameObject.Find("top(Clone)"));
			getir.SetyeniOyun(true);
				Debug.Log("2. top hazır!");
				kamera.transform.position=new Vector3 (0, 10, -230);
				
				yonVerici.transform.position=new Vector3(0.1f, 3.2f, -180.6f);

			}
		}
		else if(collision.gameObject.tag=="ball"){
			// After the second throw the rack is replaced and all pin flags cleared, so the next
			// frame scores from zero knocked pins; the running score is kept.
			getir.SetAttimi(false);
			Destroy(GameObject.Find("lavuklar"));
			Destroy(GameObject.Find("lavuklar(Clone)"));
			Destroy(GameObject.Find("top(Clone)"));
			Instantiate(lavuklar, lavukVerici.position, lavukVerici.rotation);
			kamera.transform.position=new Vector3 (0, 10, -230);
			
			yonVerici.transform.position=new Vector3(0.1f, 3.2f, -180.6f);
			getir.Setl1(false);
			getir.Setl2(false);
			getir.Setl3(false);
			getir.Setl4(false);
			getir.Setl5(false);
			getir.Setl6(false);
			getir.Setl7(false);
			getir.Setl8(false);
			getir.Setl9(false);
			getir.Setl10(false);
			
		}
		GameObject.Find("scoreBoard").GetComponent<GUIText>().text=getir.GetScore().ToString();

}
}
