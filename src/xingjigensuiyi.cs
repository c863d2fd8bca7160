using UnityEngine;

public class xingjigensuiyi : MonoBehaviour {
	public GameObject gensui;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Copies position only, never rotation, every frame. gensui must be assigned.
		transform.position = gensui.transform.position;
	}
}
