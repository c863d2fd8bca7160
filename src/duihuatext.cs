/*
 * Enables the dialogue canvas and fills two pairs of text fields with lines for the water and fire
 * characters. shuiyuan writes the first pair and huoyuan the second, choosing lines by x; the
 * other methods write fixed lines. x is a float compared by equality, so a value such as 2.5, or
 * anything below 1, matches no branch and leaves the earlier text in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class duihuatext : MonoBehaviour {
	public Text jieshaoA,jieshaoB,jieshaoAa,jieshaoBb;
	public Canvas duihua, xinshouyindao;
	public float x;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void shuiyuan(){
		// The canvas is enabled before any check, so it appears even when no branch matches.
		duihua.enabled=true;
		if(x==1){
			jieshaoA.text="水娃：我得到了水源，这样我就有更多的能量去找你了";
			jieshaoB.text="火娃：我能挺住的，你千万不要迷失在这里";
		}
		if(x==2){
			jieshaoA.text="水娃：哇，那里是水源，我看到了希望";
			jieshaoB.text="火娃：嗯，我们一定能相见的";
		}
		if(x==3){
			jieshaoA.text="水娃：水源，我的希望啊，帮帮我们";
			jieshaoB.text="火娃：你还能坚持吗？";
		}
		if(x==4){
			jieshaoA.text="水娃：我们真的能出去吗，我已经分辨不了方向了";
			jieshaoB.text="火娃：挺住，我一定会找到你的";
		}
		// Any x above 4, such as 5 or 4.5, falls here.
		if(x>4){
			jieshaoA.text="水娃：美丽的水啊~";
			jieshaoB.text="火娃：我感觉到了希望";
		}
	}
	public void huoyuan(){

		duihua.enabled=true;
		if(x==1){
			jieshaoAa.text="水娃：快点来找我吧，我坚持不了多久了";
			jieshaoBb.text="火娃：这里有炽热的光源，我又有力量了";
		}
		if(x==2){
			jieshaoAa.text="水娃：但愿我们还能再见";
			jieshaoBb.text="火娃：哈哈，光芒是希望的象征";
		}
		if(x==3){
			jieshaoAa.text="水娃：啊，水源在哪？你又在哪呢";
			jieshaoBb.text="火娃：一股炙热的能量进入了我的身体";
		}
		if(x==4){
			jieshaoAa.text="水娃：你何时能找到我啊，我好像一直在原地打转";
			jieshaoBb.text="火娃：你要坚持住，我看到了光芒";
		}
		if(x>4){
			jieshaoAa.text="水娃：别中二了行吗？";
			jieshaoBb.text="火娃：阳光，给我希望吧！";
		}
	}
	/// <summary>
	/// Only x equal to 1 writes text; any other value just shows the canvas.
	/// </summary>
	public void dierguan(){
		duihua.enabled=true;
		if(x==1){
			jieshaoAa.text="水娃：";
			jieshaoBb.text="火娃：这里有炽热的光源，我又有力量了";
		}
	}
	/// <summary>
	/// 第三关
	/// </summary>
	public void Byuyun(){
		duihua.enabled=true;
		jieshaoAa.text="水娃：这是大魔法师召唤的，你肯定无法抵抗的";
		jieshaoBb.text="火娃：为什么我在这雨水中热源在消散";
	}
	/// <summary>
	/// Writes the first text pair, while Byuyun writes the second.
	/// </summary>
	public void Ayuyun(){
		duihua.enabled=true;
		jieshaoA.text="水娃：这雨水的能量很充沛，我先补充能量再继续前进";
		jieshaoB.text="火娃：嗯嗯，在那里等我就行了";
	}
	public void Byangguang(){
		duihua.enabled=true;
		jieshaoAa.text="水娃：你在那里补充下吧";
		jieshaoBb.text="火娃：好炙热的热源啊";
	}
	public void Yunyindao(){
		duihua.enabled=true;
		jieshaoAa.text="水娃：有可能，我们找找，估计能得到帮助呢";
		jieshaoBb.text="火娃：传说在云端有个隐世的魔法师，会不会就在这里";
	}
	public void Yunmofa(){
		duihua.enabled=true;
		jieshaoA.text="水娃：这雨水的能量很充沛，我先补充能量再继续前进";
		jieshaoB.text="火娃：嗯嗯，在那里等我就行了";
	}
	public void Shayindao(){

	}
	}
