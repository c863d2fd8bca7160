using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

#if UNITY_EDITOR
	using UnityEditor;
#endif
public class JINDU : MonoBehaviour {
	public Text A;
	private float time;
	private AsyncOperation async;
	// Use this for initialization
	void Start () {
		StartCoroutine(loading(10.0f));
		if(GUANKAXINXI.mingziyin=="zhuye"){
			A.text="在遥远的大陆里生存着一对小精灵，他们拥有着特殊的魔力，每天只需要吸取大自然的能量就能生存下去，因此他们每天就悠闲的活着、玩着。直到有一天，他们在一次旅行时坠入了一个烟雾弥漫的沙漠……";
		}
		if(GUANKAXINXI.mingziyin=="jingling"){
			A.text="他们成功从恐怖的移动沙漠中挣脱了出来，可是却在空中遇到了神秘的云岛，这时他们才发现，他们依旧被困在这个可怕的空间……";
		}
		if(GUANKAXINXI.mingziyin=="jinglingyun"){
			A.text="从云岛中出来后，他们得知必须要到森山找到夜精灵部落，他们好像有传送的秘法带他们出去……";
		}
		if(GUANKAXINXI.mingziyin=="jinglinghei"){
			A.text="终于经过你的帮助，他们成功找到了传送阵，脱离了这个神秘的小空间……";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator loading(float duration)
	{
		Debug.LogError ("Jiazai");
		async = Application.LoadLevelAsync (GUANKAXINXI.global_name);
		async.allowSceneActivation=false;
		for(float timer=0;timer<duration;timer+=Time.deltaTime)
		{
			if(timer>=9.0f)
			{
				async.allowSceneActivation=true;
				yield return async;
			}
			else
				yield return null;
		}
	}
}
