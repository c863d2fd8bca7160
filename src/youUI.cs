/*
 * Drives the in-game UI for two characters. Each frame it copies both HP values from the
 * jinglingyidong component on the kongzhi object into two sliders. When both values fall to 1 or
 * less, it shows a farewell exchange and then pauses on the result canvas. Public methods show
 * dialogue lines on the yindao canvas or hints on the xunxi canvas, and Update hides the dialogue
 * after four seconds using the shared jishi timer. Other methods forward actions to
 * jinglingyidong, push A and B when a level is cleared, record the next scene in GUANKAXINXI and
 * save the accumulated play time under zuigaofen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class youUI : MonoBehaviour {
	public Slider jinglingA;
	public Slider jinglingB;
	public Canvas jiesuan;
	public Canvas tongguan;
	public Canvas yindao;
	public Canvas xinshouyindao;
	public Canvas xunxi;
	public Text jieshaoA;
	public Text jieshaoB;
	public Text jieshaoAa;
	public Text jieshaoBb;
	public GameObject kongzhiBguang;
	public GameObject kongzhifeng;
	/// <summary>
	/// Random pick used by shuiyuan, huoyuan and Xunxi to choose a line; held as a float but only
	/// ever given whole values.
	/// </summary>
	public float x;
	public ETCJoystick ck;
	/// <summary>
	/// Copied from AMaxHP and BMaxHP each frame; these drive the sliders and the defeat check.
	/// </summary>
	public float Ahp;
	public float Bhp;
	/// <summary>
	/// Seconds the yindao canvas has been shown; shared by the defeat delay and the four-second
	/// auto-hide, and reset by each.
	/// </summary>
	public float jishi;
	/// <summary>
	/// Mirrors whether kongzhiBguang is active; toggled by genghuanJ.
	/// </summary>
	public bool kongz;
	/// <summary>
	/// Scaled play time in this scene, so time spent paused at timeScale 0 is not counted; tuichu
	/// adds it to GUANKAXINXI.shijian.
	/// </summary>
	public float shijian;
	/// <summary>
	/// Best total so far, written to PlayerPrefs by tuichu; it is not read back from PlayerPrefs in
	/// this class.
	/// </summary>
	public float shijianA;
	public Text jieshao;
	public Text xunxineirong;
	/// <summary>
	/// Replaced in Start by the objects named A and B, which the clear coroutines push.
	/// </summary>
	public GameObject A;
	public GameObject B;
	void Start () {
		xinshouyindao.enabled = false;
		// Clears a pause carried over from the previous scene, since timeScale is global and
		// chongkai reloads without resetting it.
		Time.timeScale = 1;
		jiesuan.enabled = false;
		tongguan.enabled = false;
		yindao.enabled = false;
		xunxi.enabled = false;
		kongzhiBguang.SetActive (false);
		kongzhifeng.SetActive (false);
		kongz = false;
		// Shows the tutorial canvas after two seconds of scaled time.
		StartCoroutine (YinDAO (2));
		A = GameObject.Find ("A");
		B = GameObject.Find ("B");
	}
	
	// Update is called once per frame
	void Update () {
		shijian += Time.deltaTime;
		Ahp = GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().AMaxHP;
		Bhp = GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().BMaxHP;
		jinglingA.value = Ahp;
		jinglingB.value = Bhp;
		// Both characters must be at 1 or less; the farewell lines are rewritten every frame while
		// this holds.
		if (Ahp <= 1 && Bhp <= 1) {
			yindao.enabled = true;
			jieshaoAa.text = "水娃：我。。。希望你能出去";
			jieshaoBb.text = "火娃：不，我不要失去你";
			// The jishi check runs before the block below adds time, so the pause comes on the
			// frame after jishi reaches 2, and jishi is reset there, so the four-second hide never
			// fires in this state. Example: at 60 fps jishi passes 2 after about 120 frames,
			// timeScale becomes 0, deltaTime becomes 0 and jishi stays at 0.
			if (jishi >= 2) {
				Time.timeScale = 0;
				jiesuan.enabled = true;
				jishi = 0;
			}

		}
		// Any method that enables yindao starts this timer; jishi is not reset when a new line is
		// shown, so a line shown during an open window only lasts for the rest of that four
		// seconds. Hiding writes a single space into all four texts.
		if (yindao.enabled == true) {
			jishi += Time.deltaTime;
			if(jishi>=4){
				jieshaoAa.text = " ";
				jieshaoBb.text = " ";
				jieshaoA.text = " ";
				jieshaoB.text = " ";
				yindao.enabled = false;
				jishi = 0;
			}
		}
	}
	public void chongxinkaishi(){
		// Reset before loading so the restarted scene is not left paused after the defeat screen.
		Time.timeScale = 1;
		Application.LoadLevel ("jingling");
	}
	public void genghuanJ(){
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().genghuanK ();
		// genghuanK is called first whatever the state; kongz then flips together with the
		// highlight.
		if (kongz == false) {
			kongzhiBguang.SetActive(true);
			kongz=true;
		}else if(kongz==true){
			kongzhiBguang.SetActive(false);
			kongz=false;
		}

	}
	public void zhilu(){
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().lianjie ();
	}
	public void TG(){
		tongguan.enabled = true;
		// Each named level plays its own push on A and B; a scene with any other name only shows
		// the canvas.
		if (Application.loadedLevelName == "jingling") {
			StartCoroutine(Shatg()); 
		}
		if (Application.loadedLevelName == "jinglingyun") {
			StartCoroutine(yuntg());
		}
		if (Application.loadedLevelName == "jinglinghei") {
			StartCoroutine(heitg());
		}

	}
	public void querenTG(){
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().cucunxue ();
		// Level chain: jingling to jinglingyun to jinglinghei to Zhuye. global_name receives the
		// next scene and mingziyin the current one, then Jiazai is loaded; cucunxue runs before
		// any of this.
		if (Application.loadedLevelName == "jingling") {
			GUANKAXINXI.global_name="jinglingyun";
			GUANKAXINXI.mingziyin="jingling";
		}
		if (Application.loadedLevelName == "jinglingyun") {
			GUANKAXINXI.global_name="jinglinghei";
			GUANKAXINXI.mingziyin="jinglingyun";
		}
		if (Application.loadedLevelName == "jinglinghei") {
			GUANKAXINXI.global_name="Zhuye";
			GUANKAXINXI.mingziyin="jinglinghei";
		}
		Application.LoadLevel ("Jiazai");
	}
	public void mingjiao(){
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().shengyinZ ();
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().xuanzeming ();
	}

	public void shuiyuan(){
		// The int overload returns 0 to 9. The loop runs once because i is set to 10 inside it:
		// only 0 matches and becomes 1, and the range check never fires. So x is 1 with chance 2
		// in 10, each of 2, 3 and 4 with 1 in 10, and 5 to 9 (the last branch) with 5 in 10.
		x = Random.Range (0, 10);
		for (int i =0; i<=8; i++) {
			if(x>=i&x<i+1){
				x=i+1;
			}
			i=10;
			
			if(x<1|x>10){
				x=1;
			}
		}
		yindao.enabled = true;
		if (x == 1) {
			jieshaoA.text = "水娃：我得到了水源，这样我就有更多的能量去找你了";
			jieshaoB.text="火娃：我能挺住的，你千万不要迷失在这里";
		}
		if (x == 2) {
			jieshaoA.text = "水娃：哇，那里是水源，我看到了希望";
			jieshaoB.text="火娃：嗯，我们一定能相见的";
		}
		if (x == 3) {
			jieshaoA.text = "水娃：水源，我的希望啊，帮帮我们";
			jieshaoB.text="火娃：你还能坚持吗？";
		}
		if (x == 4) {
			jieshaoA.text = "水娃：我们真的能出去吗，我已经分辨不了方向了";
			jieshaoB.text="火娃：挺住，我一定会找到你的";
		}
		if (x > 4) {
			jieshaoA.text = "水娃：美丽的水啊~";
			jieshaoB.text="火娃：我感觉到了希望";
		}
		
	}
		public void huoyuan(){
			// Same pick as shuiyuan, but the lines go to jieshaoAa and jieshaoBb.
			x = Random.Range (0, 10);
			for (int i =0; i<=8; i++) {
				if(x>=i&x<i+1){
					x=i+1;
				}
				i=10;
				
				if(x<1|x>10){
					x=1;
				}
			}
		yindao.enabled = true;
		if (x == 1) {
			jieshaoAa.text = "水娃：快点来找我吧，我坚持不了多久了";
			jieshaoBb.text="火娃：这里有炽热的光源，我又有力量了";
		}
		if (x == 2) {
			jieshaoAa.text = "水娃：但愿我们还能再见";
			jieshaoBb.text="火娃：哈哈，光芒是希望的象征";
		}
		if (x == 3) {
			jieshaoAa.text = "水娃：啊，水源在哪？你又在哪呢";
			jieshaoBb.text="火娃：一股炙热的能量进入了我的身体";
		}
		if (x == 4) {
			jieshaoAa.text = "水娃：你何时能找到我啊，我好像一直在原地打转";
			jieshaoBb.text="火娃：你要坚持住，我看到了光芒";
		}
		if (x > 4) {
			jieshaoAa.text = "水娃：别中二了行吗？";
			jieshaoBb.text="火娃：阳光，给我希望吧！";
		}
	}
	public void kongqiB(){
		yindao.enabled = true;
		jieshaoA.text = "水娃：我感觉到你在远离我";
		jieshaoB.text = "火娃：我好像走错方向了";
	}
	public void kongqiA(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：是吗？";
		jieshaoBb.text="火娃：你做错方向了，我快感受不到你的能量了";
	}
	public void fangxiangbiaoA(){
		yindao.enabled = true;
		jieshaoA.text = "水娃：这里有个方向标，好像可以指向你";
		jieshaoB.text = "火娃：这些方向标真的可信吗？";
	}
	public void fangxiangbiaoB(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：试下";
		jieshaoBb.text="火娃：我看到了方向标，真的指向你吗？";
	}
	public void Byuyun(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：这是大魔法师召唤的，你肯定无法抵抗的";
		jieshaoBb.text = "火娃：为什么我在这雨水中热源在消散";
	}
	public void Ayuyun(){
		yindao.enabled = true;
		jieshaoA.text = "水娃：这雨水的能量很充沛，我先补充能量再继续前进";
		jieshaoB.text = "火娃：嗯嗯，在那里等我就行了";
	}
	public void Byangguang(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：你在那里补充下吧";
		jieshaoBb.text = "火娃：好炙热的热源啊";
	}
	public void heijianmian(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：我们要找到出去的路";
		jieshaoBb.text="火娃：夜精灵那里应该有办法";
	}
	public void datongguanka(){
		TG ();
		}
	public void Yunyindao(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：有可能，我们找找，估计能得到帮助呢";
		jieshaoBb.text="火娃：传说在云端有个隐世的魔法师，会不会就在这里";
	}
	public void Yunmofa(){
		yindao.enabled = true;
		jieshaoA.text = "水娃：这雨水的能量很充沛，我先补充能量再继续前进";
		jieshaoB.text = "火娃：嗯嗯，在那里等我就行了";
	}
	public void Yunxian(){
		yindao.enabled = true;
		jieshaoA.text = "神秘老者：既然到了我这里，我就帮你们一乘";
		jieshaoB.text = "火娃：多谢前辈，我们的生命将不会继续消耗了！";
	}

	/// <summary>
	/// Counts scaled time and yields one frame per loop, so a pause at timeScale 0 holds the
	/// tutorial back until time resumes.
	/// </summary>
	IEnumerator YinDAO(float duration)
	{    
		float timer = 0;
		while (timer < duration)
		{
			yield return 0;
			timer += Time.deltaTime;
		}
		xinshouyindao.enabled = true;
	}
	/// <summary>
	/// Runs up to its first yield inside StartCoroutine, so the force is applied during TG. This
	/// one uses the default force mode, unlike the two below, which use Acceleration.
	/// </summary>
	IEnumerator Shatg(){
		A.GetComponent<Rigidbody> ().AddForce (0, 150, 5);
		B.GetComponent<Rigidbody> ().AddForce (0, 150, 5);
		yield return 0;
	} 
	IEnumerator yuntg(){
		A.GetComponent<Rigidbody> ().AddForce (0, -15, 5,ForceMode.Acceleration);
		B.GetComponent<Rigidbody> ().AddForce (0, -15, 5,ForceMode.Acceleration);
		yield return 0;
	} 
	IEnumerator heitg(){
		A.GetComponent<Rigidbody> ().AddForce (0, 15,0,ForceMode.Acceleration);
		B.GetComponent<Rigidbody> ().AddForce (0, 15,0,ForceMode.Acceleration);
		yield return 0;
	} 
	public void Querenyindao(){
		xinshouyindao.enabled = false;
	}
	public void tuichu(){
		// Adds this scene's time to the running total and keeps the larger of that total and
		// shijianA; both branches save shijianA under zuigaofen before going to Zhuye.
		GUANKAXINXI.shijian += shijian;
		if (GUANKAXINXI.shijian > shijianA) {
			shijianA=GUANKAXINXI.shijian;
			PlayerPrefs.SetFloat("zuigaofen",shijianA);
		} else {
			PlayerPrefs.SetFloat("zuigaofen",shijianA);
		}
		Application.LoadLevel("Zhuye");
	}
	public void chongkai(){
		Application.LoadLevel("jingling");
	}
	public void Xunxi(){
		// The int overload returns 0 to 19. After the single loop pass, 0 becomes 1 and 18 or 19
		// fall back to 1, so x is 1 with chance 4 in 20 and each of 2 to 17 with 1 in 20.
		x = Random.Range (0, 20);
		for (int i =0; i<=8; i++) {
			if(x>=i&x<i+1){
				x=i+1;
			}
			i=10;
			
			if(x<1|x>17){
				x=1;
			}
		}
		if(Application.loadedLevelName=="jingling"){
			if(x==1){xunxineirong.text="传说沙漠中有个远古精灵";}
			if(x==2){xunxineirong.text="沙漠中心有个庙宇";}
			if(x==3){xunxineirong.text="远古精灵会赋予你神秘的技能";}
			if(x==3){xunxineirong.text="或许可以逆向思维来利用方向标";}
			if(x==4){xunxineirong.text="声音的传播是有范围的";}
			if(x==5){xunxineirong.text="大绿洲都是纵向排布的";}
			if(x==6){xunxineirong.text="会移动的物体是一种颜色";}
			if(x==7){xunxineirong.text="据说移动沙漠里的岩突是按照一种颜色排布的";}
			if(x==8){xunxineirong.text="迷雾的天气光线很难看到";}
			if(x==9){xunxineirong.text="光芒会被水的反光衬托出来";}
			if(x==10){xunxineirong.text="据说沙漠中有个罗盘";}
			if(x==11){xunxineirong.text="据说远古精灵拥有驱散迷雾的能力";}
			if(x==12){xunxineirong.text="据说移动沙漠中有提供精灵飞行的魔毯";}
			if(x==13){xunxineirong.text="据说精灵能量耗尽会重生为更强大的能量体";}
			if(x==14){xunxineirong.text="走迷宫时不要转换方向";}
			if(x==15){xunxineirong.text="据说一直发出鸣叫的声响能获得特殊能力";}
			if(x==16){xunxineirong.text="据说移动沙漠中生存着一种异能精灵";}
			if(x==17){xunxineirong.text="穿透雾的光芒拥有少量的能量";}

		}
		if(Application.loadedLevelName=="jinglingyun"){
			if(x==1){xunxineirong.text="传说云岛中有个隐世神灵";}
			if(x==2){xunxineirong.text="据说云岛中有很多雨灵";}
			if(x==3){xunxineirong.text="云岛上有个神秘的房屋";}
			if(x==3){xunxineirong.text="隐世神灵会赋予见到他的精灵各种奇妙的魔法";}
			if(x==4){xunxineirong.text="据说把雨云燃烧掉就能见到雨灵";}
			if(x==5){xunxineirong.text="辉光是能量聚集在一起的产物";}
			if(x==6){xunxineirong.text="有些云层是可以穿过去的";}
			if(x==7){xunxineirong.text="空荡的地方声音可以传播的更远";}
			if(x==8){xunxineirong.text="不要往云少的地方去，干净的天空才是最迷惑的";}
			if(x==9){xunxineirong.text="相传有一种永恒能量的秘法";}
			if(x==10){xunxineirong.text="如果借助风力可以快速的行进";}
			if(x==11){xunxineirong.text="据说云岛中有种召唤雨云的权杖";}
			if(x==12){xunxineirong.text="据说云岛下有个隐藏的世界";}
			if(x==13){xunxineirong.text="最好停靠在能量充裕的地区";}
			if(x==14){xunxineirong.text="云岛中的能量是取之不尽的";}
			if(x==15){xunxineirong.text="只有在特定的地方才能听到风声";}
			if(x==16){xunxineirong.text="最好停靠在能量充裕的地区";}
			if(x==17){xunxineirong.text="如果借助风力可以快速的行进";}
		}
		if(Application.loadedLevelName=="jinglinghei"){
			if(x==1){xunxineirong.text="森山中有个夜精灵部落";}
			if(x==2){xunxineirong.text="相传夜精灵的部落有很多传送墙";}
			if(x==3){xunxineirong.text="夜精灵的长老居住在山巅";}
			if(x==3){xunxineirong.text="相传夜精灵有一个秘法能够使精灵";}
			if(x==4){xunxineirong.text="相遇并不是最主要的事情";}
			if(x==5){xunxineirong.text="沿着山脚走总会有好运的";}
			if(x==6){xunxineirong.text="传送墙并不一定好用";}
			if(x==7){xunxineirong.text="堡垒中有着指引方向的路标";}
			if(x==8){xunxineirong.text="烟雾会伴随你而行";}
			if(x==9){xunxineirong.text="据说夜精灵的秘典可以传到你想要的位置";}
			if(x==10){xunxineirong.text="夜精灵靠山而居";}
			if(x==11){xunxineirong.text="据说森山中有着身花";}
			// Covers 12 to 17, so this level shows this hint for six of the values.
			if(x>=12){xunxineirong.text="夜精灵居所之下是真正的秘密";}

		}
		// Shown even when the scene name matches none of the three levels, in which case the
		// earlier text stays.
		xunxi.enabled = true;
	}
	public void heishenXunxi(){
		xunxineirong.text = "夜精灵长老：你们可以跳到下面进入传送墙出去";
		xunxi.enabled = true;
	}
	public void heichuanXunxi(){
		xunxineirong.text = "小居所的传送墙不稳定，可能会传到错误的地方";
		xunxi.enabled = true;
	}
	public void huohuoshan(){
		xunxineirong.text = "火娃获得熔岩之骸后燃烧将不会损耗能量";
		xunxi.enabled = true;
	}
	public void huoyongsheng(){
		xunxineirong.text = "水娃获得水生花后将会获得庞大的水源能量";
		xunxi.enabled = true;
	}
	public void huoyuangu(){
		xunxineirong.text = "远古精灵赋予了你们驱散部分迷雾的能力";
		xunxi.enabled = true;
	}
	public void yunfeng(){
		xunxineirong.text = "隐世精灵已经赋予了你们掌控风的能力";
		xunxi.enabled = true;
	}
	public void yunjihuo(){
		xunxineirong.text = "火娃获得极火后将会获得庞大的火源能量";
		xunxi.enabled = true;
	}

	/// <summary>
	/// Closes the hint canvas opened by Xunxi or by the fixed-hint methods above.
	/// </summary>
	public void guanbiXunxi(){
		xunxi.enabled = false;
	}
	public void Branshao(){
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().guangxiaoH ();
	}
	public void dakaiguang(){
		yindao.enabled = true;
		jieshaoAa.text = "水娃：别做傻事，等我！";
		jieshaoBb.text = "火娃：我要燃烧生命照亮天空给你指路";
	}
	public void fengkai(){
		// Only activates the object; after Start, nothing in this class turns kongzhifeng off
		// again.
		kongzhifeng.SetActive (true);
	}
	public void fengsu(){
		GameObject.Find ("kongzhi").GetComponent<jinglingyidong> ().fengsukai ();
	}
}
