/*
 * Holds shared game state in static fields behind instance getters and setters, so every
 * gameVariables instance, however created, sees one set of values. It stores the score, the shot
 * count, the in-flight flag attimi, the yeniOyun flag, the x/y/z floats, a kamera Transform and
 * the flags l1 to l10. No method resets them as a group; secondBall clears l1 to l10 one by one.
 */
using UnityEngine;

public class gameVariables : MonoBehaviour {
	/// <summary>
	/// True from a throw in shooting until secondBall clears it; while true, shooting accepts no
	/// throw and its bar stands still.
	/// </summary>
	static bool attimi=false;
	/// <summary>
	/// Set true by secondBall after the first ball of a pair, and cleared by kamera whenever its z
	/// is at or above -50.
	/// </summary>
	static bool yeniOyun=false;
	static	int score=0;
	/// <summary>
	/// Incremented once per throw; secondBall branches on shot % 2, so an odd count such as 1 keeps
	/// the lavuklar and an even count such as 2 replaces them.
	/// </summary>
	static	int shot=0;
	static float x;
	static float y;
	static float z;
	/// <summary>
	/// Set by ScoreKeeper when the matching lavuk is hit; when all ten are true with no ball in
	/// flight, secondBall spawns new lavuklar.
	/// </summary>
	static bool l1=false;
	static bool l2=false;
	static bool l3=false;
	static bool l4=false;
	static bool l5=false;
	static bool l6=false;
	static bool l7=false;
	static bool l8=false;
	static bool l9=false;
	static bool l10=false;
	static Transform kamera;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public bool GetyeniOyun(){
		return yeniOyun;
	}
	public void SetyeniOyun(bool deger){
		yeniOyun=deger;
	}
	public float getX(){
		return x;
	}
	public void setX(float deger){
		x = deger;
	}
	public float getY(){
		return y;
	}
	public void setY(float deger){
		y=deger;
	}
	public float getZ(){
		return z;
	}
	public void setZ(float deger){
		z=deger;
	}
	public Transform getKamera(){
		return kamera;
	}
	public void setKamera(Transform deger){
		kamera=deger;
	}
	public bool GetAttimi(){
				return attimi;
	}
	public void SetAttimi(bool deger){
		attimi=deger;
	}
	public int GetShot(){
		return shot;
	}
	public void SetShot(int deger){
		shot=deger;
	}
	public int GetScore(){
		return score;
	}
	public void SetScore(int deger){
		score=deger;
	}
	public bool Getl1(){
		return l1;
	}
	public void Setl1(bool deger){
		l1=deger;
	}
	public bool Getl2(){
		return l2;
	}
	public void Setl2(bool deger){
		l2=deger;
	}
	public bool Getl3(){
		return l3;
	}
	public void Setl3(bool deger){
		l3=deger;
	}
	public bool Getl4(){
		return l4;
	}
	public void Setl4(bool deger){
		l4=deger;
	}
	public bool Getl5(){
		return l5;
	}
	public void Setl5(bool deger){
		l5=deger;
	}
	public bool Getl6(){
		return l6;
	}
	public void Setl6(bool deger){
		l6=deger;
	}
	public bool Getl7(){
		return l7;
	}
	public void Setl7(bool deger){
		l7=deger;
	}
	public bool Getl8(){
		return l8;
	}
	public void Setl8(bool deger){
		l8=deger;
	}
	public bool Getl9(){
		return l9;
	}
	public void Setl9(bool deger){
		l9=deger;
	}
	public bool Getl10(){
		return l10;
	}
	public void Setl10(bool deger){
		l10=deger;
	}

}
