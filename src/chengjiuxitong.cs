/*
 * Shows an achievement canvas in which each entry turns black when its matching flag in
 * GUANKAXINXI is set. The canvas starts hidden and is opened by Dchengjiu and closed by Gchengjiu.
 */
using UnityEngine;
using UnityEngine.UI;

public class chengjiuxitong : MonoBehaviour {
	public Text cA, cB, cC, cD, cE, cF, cG, cH, cI, cZ;
	public Canvas chengjiu;

	// Use this for initialization
	void Start () {
		// Hidden at start so that only Dchengjiu reveals it.
		chengjiu.enabled=false;
		// Colours are set once here, so a flag set later in this scene shows only after the scene
		// reloads.
		if(GUANKAXINXI.chengjiuA==true)
			cA.color = Color.black;
		if(GUANKAXINXI.chengjiuB==true)
			cB.color = Color.black;
		if(GUANKAXINXI.chengjiuC==true)
			cC.color = Color.black;
		if(GUANKAXINXI.chengjiuD==true)
			cD.color = Color.black;
		if(GUANKAXINXI.chengjiuE==true)
			cE.color = Color.black;
		if(GUANKAXINXI.chengjiuF==true)
			cF.color = Color.black;
		if(GUANKAXINXI.chengjiuG==true)
			cG.color = Color.black;
		if(GUANKAXINXI.chengjiuH==true)
			cH.color = Color.black;
		if(GUANKAXINXI.chengjiuI==true)
			cI.color = Color.black;
		if(GUANKAXINXI.chengjiuZ==true)
			cZ.color = Color.black;
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void Dchengjiu(){
		chengjiu.enabled=true;
	}
	public void Gchengjiu(){
		chengjiu.enabled=false;
	}
}
