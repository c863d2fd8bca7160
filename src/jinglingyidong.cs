/*
 * Tracks two health values, one for side A and one for side B, which drain by one per second in
 * Update and are changed by button handlers for attacks, sounds, links and recovery. luoji records
 * which side is active: genghuanK swaps the joysticks, cameras and Aerduo/Berduo objects between A
 * and B, and several handlers act on whichever side luoji selects. Start finds these objects by
 * name, places B at a random spawn point, and picks starting health by scene name. Update disables
 * itself once both values reach zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class jinglingyidong : MonoBehaviour {


	public Transform newobject;
	public float AMaxHP;
	public float BMaxHP;
	public GameObject jinglingA;
	public GameObject jinglingB;
	public AudioSource mingjiaoA;
	public AudioSource mingjiaoB;

	public GameObject kongzhi;

	public GameObject Acamera;
	public GameObject Bcamera;

	public GameObject Aerduo;
	public GameObject Berduo;



	public GameObject yaoganAl;
	public GameObject yaoganAr;
	public GameObject yaoganBl;
	public GameObject yaoganBr;
	public float speed=10;

	public bool byun;
	public bool bguang;
	public bool ayun;


	public bool guangyuan;
	public bool fengsub;
	public int sdshu=10;
	public int luoji;
	public float shengyin;

	public float Bchushengdian;
	public GameObject chushengdian;
	public int xxx;
	public string mingzi;



	/// <summary>
	/// Static fields keep their values across scene loads, so health saved by cucunxue becomes the
	/// starting health in the jinglingyun and jinglinghei scenes.
	/// </summary>
	public static float cuchunA;
	public static float cuchunB;
	void Start () {
		PlayerPrefs.SetFloat ("ccA",cuchunA);
		PlayerPrefs.SetFloat ("ccB",cuchunB);
		Bchusheng ();
		guangyuan = false;
		fengsub = false;
		mingjiaoA=GameObject.Find ("Ashengyin").GetComponent<AudioSource> ();
		mingjiaoB=GameObject.Find ("Bshengyin").GetComponent<AudioSource> ();
		Acamera = GameObject.Find ("ACamera");
		Bcamera = GameObject.Find ("BCamera");
		Aerduo = GameObject.Find ("Aerduo");
		Berduo = GameObject.Find ("Berduo");


		// Only A's controls, camera and Aerduo stay active, which matches luoji being set to 1
		// below.
		yaoganBl.SetActive (false);
		yaoganBr.SetActive (false);
		Bcamera.SetActive (false);
		Berduo.SetActive (false);
		mingjiaoA.Pause();
		mingjiaoB.Pause();

		luoji = 1;
		byun = false;
		bguang = false;
		ayun = false;





		// In any other scene, both values keep the numbers set in the Inspector.
		if (Application.loadedLevelName == "jingling") {
			AMaxHP = 500;
			BMaxHP = 500;
		}
		if (Application.loadedLevelName == "jinglingyun") {
			AMaxHP =cuchunA;
			BMaxHP =cuchunB;
		}
		if (Application.loadedLevelName == "jinglinghei") {
			AMaxHP =cuchunA;
			BMaxHP =cuchunB;
		}
	}

	// Update is called once per frame
	void Update () {
		shengyin+=Time.deltaTime;
		AMaxHP-=Time.deltaTime;
		BMaxHP-=Time.deltaTime;
		// shengyinZ resets this counter when it starts a clip, so that clip plays for about 10
		// seconds before both sources are paused here.
		if (shengyin>=10) {
			mingjiaoA.Pause ();
			mingjiaoB.Pause ();
			shengyin = 0;
		}



		// These rates add to the base drain of one per second. For example, with byun and bguang
		// both set, B loses 1 + 5 - 2 = 4 per second.
		if (guangyuan==true) {		
			BMaxHP-=GUANKAXINXI.bxue*Time.deltaTime;
		}
		if (byun==true) {		
			BMaxHP-=5*Time.deltaTime;
		}
		if (ayun==true) {		
			BMaxHP+=2*Time.deltaTime;
		}
		if (bguang==true) {		
			BMaxHP+=2*Time.deltaTime;
		}

		// Draining stops once both health values are zero or below; youUI still reads them.
		if (AMaxHP <= 0 & BMaxHP <= 0) {
			enabled = false;
		}
	}



	/// <summary>
	/// luoji switches between 1 (A active) and 0 (B active). Any other value leaves everything
	/// unchanged.
	/// </summary>
	public void genghuanK(){//按键
		if (luoji==1) {
			yaoganAl.SetActive (false);
			yaoganAr.SetActive (false);
			yaoganBl.SetActive (true);
			yaoganBr.SetActive (true);
			Bcamera.SetActive (true);
			Acamera.SetActive (false);
			Berduo.SetActive (true);
			Aerduo.SetActive (false);
			luoji=0;
		}else if (luoji==0) {
			yaoganBl.SetActive (false);
			yaoganBr.SetActive (false);
			yaoganAl.SetActive (true);
			yaoganAr.SetActive (true);
			Acamera.SetActive (true);
			Bcamera.SetActive (false);
			Aerduo.SetActive (true);
			Berduo.SetActive (false);
			luoji=1;
		}
	}

	/// <summary>
	/// Subtracts x from the side that kongzhi refers to. If kongzhi is neither jinglingA nor
	/// jinglingB, nothing changes.
	/// </summary>
	public void shengyinH(int x){//1.攻击
		if (kongzhi == jinglingA) {
			AMaxHP-=x;
		}
		else if(kongzhi== jinglingB) {
			BMaxHP-=x;
		}
	}

	public void guangxiaoH(){//2.光效
		if (guangyuan==false) {
			guangyuan=true;
			GameObject.Find ("B").GetComponent<zengyiB> ().Ranshao ();	
			GameObject.Find ("Canvas").GetComponent<youUI> ().dakaiguang ();
				
		}
		else if(guangyuan==true) {
			guangyuan=false;
			GameObject.Find ("B").GetComponent<zengyiB> ().xiaochuGuang ();
		
		}
	}

	/// <summary>
	/// This handler also sets guangyuan, so it starts or stops the B drain in Update and shares
	/// that flag with guangxiaoH. It sets both left joysticks to speed 20, then back to 10 on the
	/// next call.
	/// </summary>
	public void fengsukai(){//3.风蚀
		if (fengsub==false) {
			guangyuan=true;
			GameObject.Find ("B").GetComponent<zengyiB> ().Ranshao ();	
			GameObject.Find ("Canvas").GetComponent<youUI> ().dakaiguang ();
			GameObject.Find ("AJoystickLeft").GetComponent<ETCJoystick> ().tmSpeed = 20;
			GameObject.Find ("BJoystickLeft").GetComponent<ETCJoystick> ().tmSpeed = 20;
			fengsub=true;
			
		}
		else if(fengsub==true) {
			guangyuan=false;
			GameObject.Find ("B").GetComponent<zengyiB> ().xiaochuGuang ();
			GameObject.Find ("AJoystickLeft").GetComponent<ETCJoystick> ().tmSpeed =10;
			GameObject.Find ("BJoystickLeft").GetComponent<ETCJoystick> ().tmSpeed = 10;
			fengsub=false;
			
		}
	}
	public void shengyinZ(){//4.声音
		shengyin=0;//声音计数清零
		if (luoji==1) {
			AMaxHP-=20;
			mingjiaoA.Play ();
		}else if (luoji==0) {
			BMaxHP-=20;
			mingjiaoB.Play ();
		}
	}

	public void xuanzeming(){ //5.攻击效果
		if (luoji==1) {
			GameObject.Find ("A").GetComponent<zengyiA>().minggA();
		}else if (luoji==0) {
			GameObject.Find ("B").GetComponent<zengyiB>().minggB();
		}
	}

	public void fogfanwei(){//6.视野
		RenderSettings.fogDensity = 0.01f;
	}

	public void shuA(){//恢复
		AMaxHP+=20;
	}
	public void shuB(){
		BMaxHP+=20;
	}

	public void lianjie(){//7.连接
		if (luoji==1) {
			GameObject.Find ("A").GetComponent<zengyiA>().lubiaoA();
			AMaxHP-=50;
		}else if(luoji==0) {
			GameObject.Find ("B").GetComponent<zengyiB>().lubiaoB();	
			BMaxHP-=50;
		}
	}

	public void Byu(){
		byun = true;
	}
	public void Ayu(){
		ayun = true;
	}
	public void Bguang(){
		bguang = true;
	}
	public void Bcyu(){
		byun = false;
	}
	public void Acyu(){
		ayun = false;
	}
	public void Bcguang(){
		bguang = false;
	}

	public void Bchusheng(){
		Bchushengdian = UnityEngine.Random.value * 10;
	// A draw in [i, i+1) gives i + 1; any value outside [1, 8] sets 1 on the iterations that do
	// not match. For example, 3.7 gives 4, 8.5 gives 9, and 9.5 gives 1.
	for (int i = 0; i <= 8; i++) {
					if (Bchushengdian >= i && Bchushengdian < i + 1) {
				
							xxx = i + 1;
						} 
					else if (Bchushengdian < 1 || Bchushengdian > 8) {
							xxx = 1;
						}
				}


		Bchushengdian = xxx;

		// Because xxx is a whole number, the name looks like Bdian4. An object with that name must
		// exist, or the next lines fail.
		mingzi = "Bdian" + Bchushengdian;
		chushengdian = GameObject.Find (mingzi);
		jinglingB.transform.position = chushengdian.transform.position;
	}
				

	/// <summary>
	/// Call this before loading the next scene so that its Start picks up the current health
	/// values.
	/// </summary>
	public void cucunxue(){
		cuchunA=AMaxHP;
		cuchunB=BMaxHP;
	}
	public void shuisheng(){
		AMaxHP = 10000;
	}
	public void jihuo(){
		BMaxHP = 10000;
	}

}
