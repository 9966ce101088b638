/*
 * Awards points when this object hits something named lavuk1 through lavuk10. The first matching
 * name whose flag in the shared gameVariables state is still false has that named object destroyed
 * after 2 seconds. Its flag is then set and the shared score goes up by one. Because the flags are
 * static, each lavuk scores once until secondBall clears them all.
 */
using UnityEngine;

public class ScoreKeeper : MonoBehaviour {
	/// <summary>
	/// gameVariables keeps everything in static fields, so this instance reads and writes the same
	/// score and flags as every other reference.
	/// </summary>
	gameVariables getir=new gameVariables();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision collision) {

	
	// The flag test stops a second score if the same object collides again during its 2-second
	// delay before destruction.
	if((collision.gameObject.name=="lavuk1")&&(!getir.Getl1())){
			// GameObject.Find returns the first active object with that name, which need not be
			// collision.gameObject if several share it.
			Destroy(GameObject.Find ("lavuk1"),2);
			getir.Setl1(true);
			// Read-modify-write of the shared score: 3 becomes 4.
			getir.SetScore(getir.GetScore()+1);
			Debug.Log(getir.GetScore());
		}
		else if((collision.gameObject.name=="lavuk2")&&(!getir.Getl2())){
			Destroy(GameObject.Find ("lavuk2"),2);
			getir.Setl2(true);
			getir.SetScore(getir.GetScore()+1);
			Debug.Log(getir.GetScore());
}
		else if((collision.gameObject.name=="lavuk3")&&(!getir.Getl3())){
			Destroy(GameObject.Find ("lavuk3"),2);
			getir.Setl3(true);
			getir.SetScore(getir.GetScore()+1);
			Debug.Log(getir.GetScore());
}
			else if((collision.gameObject.name=="lavuk4")&&(!getir.Getl4())){
				
				Destroy(GameObject.Find ("lavuk4"),2);
				getir.Setl4(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
			else if((collision.gameObject.name=="lavuk5")&&(!getir.Getl5())){
				
				Destroy(GameObject.Find ("lavuk5"),2);
				getir.Setl5(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
			else if((collision.gameObject.name=="lavuk6")&&(!getir.Getl6())){
				
				Destroy(GameObject.Find ("lavuk6"),2);
				getir.Setl6(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
			else if((collision.gameObject.name=="lavuk7")&&(!getir.Getl7())){
				
				Destroy(GameObject.Find ("lavuk7"),2);
				getir.Setl7(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
			else if((collision.gameObject.name=="lavuk8")&&(!getir.Getl8())){
				
				Destroy(GameObject.Find ("lavuk8"),2);
				getir.Setl8(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
			else if((collision.gameObject.name=="lavuk9")&&(!getir.Getl9())){
				
				Destroy(GameObject.Find ("lavuk9"),2);
				getir.Setl9(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
			else if((collision.gameObject.name=="lavuk10")&&(!getir.Getl10())){
				
				// == compares whole strings, so "lavuk10" never falls into the lavuk1 branch.
				Destroy(GameObject.Find ("lavuk10"),2);
				getir.Setl10(true);
				getir.SetScore(getir.GetScore()+1);
				Debug.Log(getir.GetScore());
			}
	
}
}
