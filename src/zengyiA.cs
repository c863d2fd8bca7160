/*
 * Moves and reacts to what this object touches in a level. Trigger and collision callbacks match
 * the other object's tag and then find the "kongzhi" and "Canvas" objects by name to play sounds
 * or show messages. Many of these callbacks also set static flags on GUANKAXINXI. lubiaoA spawns
 * an object into daodan2, and Update then keeps it hovering near this object until it is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class zengyiA : MonoBehaviour {

	public GameObject prefab;
	public GameObject ga;
	public GameObject fangxiang;
	public Transform wti;
	public Transform jingB;
	public Transform daodan2;
	public float chuansong =0.0f;
	public string mingzi;
	public int xxx =0;
	public GameObject chuansongdian;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if(daodan2 != null){

			// Runs only while daodan2 exists; once its timed Destroy from lubiaoA has run, Unity's
			// null comparison is true and this stops.
			daodan2.LookAt(jingB.position);
			
			//自己的位置
			Vector3  a = transform.position;
			
			//刀的位置
			Vector3  b = new Vector3(daodan2.position.x, a.y+3, daodan2.position.z);
			
			// Starts from daodan2's x/z at 3 units above this object and steps at most 2 units
			// toward it, so an object directly overhead ends 1 unit above.
			daodan2.position = Vector3.MoveTowards(b,a,2);
			
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		//水
		if(other.gameObject.CompareTag("Water"))
		{
			
			//出水激活音效
			GameObject.Find("kongzhi").GetComponent<jinglingyidong>().shuA();
			
			Destroy(other.gameObject);	//水消失
			// The spawned object is parented to this one so that it follows this object's
			// movement.
			GameObject shui = Instantiate(prefab, transform.position, transform.rotation);
			shui.transform.parent = transform;     //相对父物体变换中心
			
			
			GameObject.Find("Canvas").GetComponent<youUI>().shuiyuan();	//获得了水源提示
		}
		
		
		if(other.gameObject.CompareTag("yu"))
		{
			
			GameObject.Find("kongzhi").GetComponent<jinglingyidong>().Ayu();	//激活鱼音效
		}
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		// These tag checks are separate ifs, so only the one matching the collided tag runs.
		if(collision.gameObject.CompareTag("B"))
		{
			
			if(Application.loadedLevelName=="jingling")
			{
				GameObject.Find("Canvas").GetComponent<youUI>().TG();	//弹出通关了！
				
			}
			
			
			
			if(Application.loadedLevelName=="jinglingyun")
			{
				GameObject.Find("Canvas").GetComponent<youUI>().TG();	//弹出通关了！
				
			}
			
			if(Application.loadedLevelName=="jinglinghei")
			{
				GameObject.Find("Canvas").GetComponent<youUI>().heijianmian();	//黑的地面
			}
			
		}
		
		if(collision.gameObject.CompareTag("kongqiqiang"))
		{
			
			GameObject.Find("Canvas").GetComponent<youUI>().kongqiA();
		}
		
		
		
		if(collision.gameObject.CompareTag("cB"))
		{
			
			GUANKAXINXI.chengjiuB=true;
			
			GameObject.Find("kongzhi").GetComponent<jinglingyidong>().fogfanwei();
			GameObject.Find("Canvas").GetComponent<youUI>().huoyuangu();	//获得了火源成就
			
		}
		
		if(collision.gameObject.CompareTag("cC"))
		{
			
			GUANKAXINXI.chengjiuC=true;
			
			GameObject.Find("kongzhi").GetComponent<jinglingyidong>().shuisheng();
			GameObject.Find("Canvas").GetComponent<youUI>().huoyongsheng();	//获得了永生成就
		}
		
		if(collision.gameObject.CompareTag("cD"))
		{
			
			GameObject.Find("Canvas").GetComponent<youUI>().fengkai();	//获得风系成就
			
			GUANKAXINXI.chengjiuD=true;
			
			
			GameObject.Find("Canvas").GetComponent<youUI>().yunfeng();	//改变风的方向
			
		}
		
		
		if(collision.gameObject.CompareTag("cE"))
		{
			
			GUANKAXINXI.chengjiuE=true;
			
			
			
			Chuansong();	//传送
			
			GameObject.Find("Canvas").GetComponent<youUI>().heichuanXunxi();
			
			
		}
		
		if(collision.gameObject.CompareTag("cF"))
		{
			
			GUANKAXINXI.chengjiuF=true;
			
			GameObject.Find("Canvas").GetComponent<youUI>().heishenXunxi();
			
		}
		
		if(collision.gameObject.CompareTag("cG"))
		{
			
			GUANKAXINXI.chengjiuG=true;
			
			
			GUANKAXINXI.tongguanb=true;
			
			// tongguanb was set just above, so this condition holds every time cG is hit.
			if(GUANKAXINXI.tongguanb || GUANKAXINXI.tongguana)
			{
				GameObject.Find("Canvas").GetComponent<youUI>().datongguanka();	//获得大成就
			}
			
		}
		
		if(collision.gameObject.CompareTag("cH"))
		{
			
			GUANKAXINXI.chengjiuH=true;
			
			
		}
		
		if(collision.gameObject.CompareTag("cI"))
		{
			
			GUANKAXINXI.chengjiuI=true;
			
			
		}
		
		if(collision.gameObject.CompareTag("cZ"))
		{
			
			GUANKAXINXI.chengjiuZ=true;
			
		}
		
	}
	
	void OnTriggerExit(Collider  other)
	{
		
		if(other.gameObject.CompareTag("yu"))
		{
			
			GameObject.Find("kongzhi").GetComponent<jinglingyidong>().Acyu();
		}
		
	}
	
	public void lubiaoA(){
		
		
		// Storing the clone in daodan2 is what lets Update steer it.
		daodan2 = Instantiate(wti, transform.position,transform.rotation);
		Destroy(daodan2.gameObject, 6.0f); //6秒后消失
		
	}
	
	
	public void minggA(){
		
		GameObject Sfaguo = Instantiate(ga, transform.position,transform.rotation);
		Sfaguo.transform.parent = transform;
		Destroy(Sfaguo, 10.0f); //10秒后消失
		
	}
	
	public void Chuansong(){
		
		chuansong=Random.value*10;
		
		// Random.value is in [0,1], so chuansong is in [0,10]. For example, 4.3 matches i=4 and
		// gives 5. For 8.5, iterations 0 to 7 set 1 and i=8 then sets 9. A value of 9 or more
		// matches no range and stays 1, so xxx is always 1 to 9.
		for(int i=0; i<=8 ;i++){
			if(chuansong>=i & chuansong <i+1)
			{
				xxx=i+1;
			}
			else if(chuansong<1 | chuansong>8)
			{
				xxx=1;
			}
		}
		
		chuansong=xxx;
		
		// The whole-number float prints without decimals, for example "chuansongdian5".
		mingzi="chuansongdian"+chuansong;
		
		
		chuansongdian=GameObject.Find(mingzi);
		transform.position = chuansongdian.transform.position;
		
	}
	
}
