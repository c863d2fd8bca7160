/*
 * Aims daodan2 at the current target every frame; colliding with an A- or B-tagged object switches
 * the target to the other one and notifies youUI on the Canvas.
 */
using UnityEngine;

public class fangxiangbiao : MonoBehaviour {
	public Transform daodan2, jingB, jingA, fangx;
	// Use this for initialization
	void Start () {
		// Set before the name lookup, so the first target is the Inspector's jingA.
		fangx=jingA;
		jingB = GameObject.Find ("B").transform;
		jingA = GameObject.Find ("A").transform;
	}

	// Update is called once per frame
	void Update () {
		daodan2.LookAt(fangx);
		print (daodan2.localEulerAngles.y);
	}
	void Example(){
		print (daodan2.localEulerAngles.x);
	}
	void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag=="B")
		{
			fangx=jingA;
			GameObject.Find ("Canvas").GetComponent<youUI>().fangxiangbiaoB();
		}
		if(collision.gameObject.tag=="A")
		{
			fangx=jingB;
			GameObject.Find ("Canvas").GetComponent<youUI>().fangxiangbiaoA();
		}
	}
}
