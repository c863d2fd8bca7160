/*
 * Moves a chosen pair of transforms upward every frame once scen1 selects them; scen2 to scen4
 * only change the mode number.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	public Transform scen1A, scen1B, scen2A, scen2B, scen3A, scen3B, scen4A, scen4B;
	public Transform daitiA, daitiB;
	public int shukong;
	// Use this for initialization
	void Start () {
		shukong = 0;
		// Cleared so nothing is moved until scen1 assigns the pair.
		daitiA=null;
		daitiB=null;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Only mode 1 moves the pair, one unit per second along local Y.
		if(shukong==1){
			daitiA.Translate(0,Time.deltaTime,0);
			daitiB.Translate(0,Time.deltaTime,0);
		}
	}
	public void scen1(){
		shukong = 1;
		daitiA=scen1A;
		daitiB=scen1B;
	}
	public void scen2(){
		shukong = 2;
	}
	public void scen3(){
		shukong = 3;
	}
	public void scen4(){
		shukong = 4;
	}
}
