using UnityEngine;

public class heqiang : MonoBehaviour {
	public float wux,wuz,jiesu,jishixiaohui;
	// Use this for initialization
	void Start () {
		// Each speed lies within -5 to 5, and scaling by Random.value pulls it toward zero.
		wux = Random.Range (-5* Random.value,5* Random.value);
		wuz = Random.Range (-5* Random.value,5* Random.value);
		jiesu = Random.Range (2, 20);
	
	}
	
	// Update is called once per frame
	void Update () {
		jishixiaohui+=Time.deltaTime;
		transform.Translate(wux*Time.deltaTime,0,wuz*Time.deltaTime);
		if(jishixiaohui>=jiesu){
			// This removes only this component.
			Destroy(this);
		}
	}
}
