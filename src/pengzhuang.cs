using UnityEngine;

public class pengzhuang : MonoBehaviour {

	public float wux;
	public float wuz;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		wux = Random.Range (-10f,10f);
		wuz = Random.Range (-10f,10f);
	}
	/// <summary>
	/// A piece that separates from this object starts drifting. Each exit adds another component.
	/// </summary>
	void OnCollisionExit(Collision other){

		if (other.gameObject.tag == "qiangti") {
			other.gameObject.AddComponent<qiangtiziji> ();

			
		}
		if (other.gameObject.tag=="heiqiang") {
			other.gameObject.AddComponent<heqiang> ();

		}
	}
}
