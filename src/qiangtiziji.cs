using UnityEngine;

public class qiangtiziji : MonoBehaviour {
	public float wux;
	public float wuz;

	public float jiesu;
	public float jishixiaohui;

	// Use this for initialization
	void Start () {


		// Each axis speed lies within plus or minus 1.
		wux= Random.Range (-Random.value,Random.value);
		wuz= Random.Range (-Random.value,Random.value);
		// The limit is drawn once as an integer from 2 to 9.
		jiesu = Random.Range (2,10);
	}
	
	// Update is called once per frame
	void Update () {
		jishixiaohui+=Time.deltaTime;
		// Removing the component stops the drift and leaves the object where it is.
		transform.Translate (3*wux * Time.deltaTime,0, 3*wuz * Time.deltaTime);
		if (jishixiaohui>=jiesu) {
			Destroy (this);
		}

	}


}
