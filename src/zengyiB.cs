using UnityEngine;

public class zengyiB : MonoBehaviour {

	public GameObject ga;
	public GameObject guang;
	public Transform wti;
	public Transform jingA;
	public Transform daodan2;

	// Update is called once per frame
	void Update () {

		// As zengyiA does for A: the marker faces A and settles above B until it is destroyed.
		if(daodan2 != null){

			daodan2.LookAt(jingA.position);

			//自己的位置
			Vector3  a = transform.position;

			//刀的位置
			Vector3  b = new Vector3(daodan2.position.x, a.y+3, daodan2.position.z);

			daodan2.position = Vector3.MoveTowards(b,a,2);
		}
	}

	public void Ranshao(){
		guang.SetActive(true);	//燃烧，打开光
	}

	public void xiaochuGuang(){
		guang.SetActive(false);	//消除光
	}

	public void lubiaoB(){

		daodan2 = Instantiate(wti, transform.position,transform.rotation);
		Destroy(daodan2.gameObject, 6.0f); //6秒后消失

	}

	public void minggB(){

		GameObject Sfaguo = Instantiate(ga, transform.position,transform.rotation);
		// Parented so the effect follows B for its 10 seconds.
		Sfaguo.transform.parent = transform;
		Destroy(Sfaguo, 10.0f); //10秒后消失

	}
}
