/*
 * The menu's start: stores jingling and zhuye in GUANKAXINXI, then loads Jiazai.
 */
using UnityEngine;

public class zhuye : MonoBehaviour {

	// 开始游戏：加载界面讲开头的故事，然后进第一关
	public void kaishi(){
		GUANKAXINXI.global_name = "jingling";
		GUANKAXINXI.mingziyin = "zhuye";
		Application.LoadLevel ("Jiazai");
	}
}
