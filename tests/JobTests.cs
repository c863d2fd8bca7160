/*
 * Runs each of the game's jobs as a player would, through the Play helpers: a test opens a scene,
 * sends commands in the example's OBJECT METHOD or wait form, then checks energies, panels, texts
 * and objects. Several tests first reset GUANKAXINXI's statics, since a scene load destroys only
 * objects and those values carry over between tests. Expected energies are worked from a drain of
 * 1 per second.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// One test for each job of the game, run as a player runs it.
public class JobTests {
	/// <summary>
	/// One engine step, the 1/64 s that Application.Run uses; a drain of 1 per second costs this
	/// much per step.
	/// </summary>
	const float frame = 1 / 64f;

	[Fact]
	public void Job01_NewGame() {
		Open("Zhuye");
		Do("Canvas kaishi");
		Assert.Equal("jingling", GUANKAXINXI.global_name);
		Assert.Equal("zhuye", GUANKAXINXI.mingziyin);
		Assert.StartsWith("在遥远的大陆里", Find("gushi").GetComponent<Text>().text);
		// Jiazai is still up at 8.9 s and the first level by 9.1 s.
		Do("wait 8.9");
		Assert.Equal("Jiazai", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("jingling", Application.loadedLevelName);
	}

	[Fact]
	public void Job02_LevelStart() {
		Open("jingling");
		Assert.Equal(500, K.AMaxHP, 0.2);
		Assert.Equal(500, K.BMaxHP, 0.2);
		Assert.Contains(Find("B").transform.position, Enumerable.Range(1, 9).Select(i => Find("Bdian" + i).transform.position));
		Assert.True(K.yaoganAl.activeSelf && K.Acamera.activeSelf && K.Aerduo.activeSelf);
		Assert.False(K.yaoganBl.activeSelf || K.yaoganBr.activeSelf || K.Bcamera.activeSelf || K.Berduo.activeSelf);
		youUI ui = UI;
		Assert.False(ui.jiesuan.enabled || ui.tongguan.enabled || ui.yindao.enabled || ui.xinshouyindao.enabled || ui.xunxi.enabled);
		// xinshouyindao opens between 1.9 and 2.1 s after the start, and Querenyindao shuts it.
		Do("wait 1.9");
		Assert.False(ui.xinshouyindao.enabled);
		Do("wait 0.2");
		Assert.True(ui.xinshouyindao.enabled);
		Do("Canvas Querenyindao");
		Assert.False(ui.xinshouyindao.enabled);
	}

	[Fact]
	public void Job03_EnergyDrains() {
		Open("jingling");
		Do("wait 10");
		// Ten seconds at 1 per second: 500 becomes 490 for each, and the sliders show the same
		// values.
		Assert.Equal(490, K.AMaxHP, 0.2);
		Assert.Equal(490, K.BMaxHP, 0.2);
		Assert.Equal(K.AMaxHP, UI.jinglingA.value);
		Assert.Equal(K.BMaxHP, UI.jinglingB.value);
	}

	[Fact]
	public void Job04_GameOver() {
		Open("jingling");
		// At 499.1 s the warning is up in jieshaoBb while jiesuan stays shut; 2 s later jiesuan is
		// open and timeScale is 0.
		Do("wait 499.1");
		Assert.True(UI.yindao.enabled);
		Assert.Contains("不要失去你", UI.jieshaoBb.text);
		Assert.False(UI.jiesuan.enabled);
		Do("wait 2");
		Assert.True(UI.jiesuan.enabled);
		Assert.Equal(0, Time.timeScale);
		Do("Canvas chongxinkaishi");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("jingling", Application.loadedLevelName);
		Assert.Equal(500, K.AMaxHP, 0.2);
		// Two more seconds would bring energy near 498, so 500 again means chongkai restarts the
		// level too.
		Do("wait 2", "Canvas chongkai");
		Assert.Equal(500, K.AMaxHP, 0.2);
	}

	[Fact]
	public void Job05_SwitchControl() {
		Open("jingling");
		Do("Canvas genghuanJ");
		Assert.False(K.yaoganAl.activeSelf || K.yaoganAr.activeSelf || K.Acamera.activeSelf || K.Aerduo.activeSelf);
		Assert.True(K.yaoganBl.activeSelf && K.yaoganBr.activeSelf && K.Bcamera.activeSelf && K.Berduo.activeSelf);
		Assert.True(UI.kongzhiBguang.activeSelf);
		Do("Canvas genghuanJ");
		Assert.True(K.yaoganAl.activeSelf && K.Acamera.activeSelf && K.Aerduo.activeSelf);
		Assert.False(K.yaoganBl.activeSelf || K.Bcamera.activeSelf || K.Berduo.activeSelf);
		Assert.False(UI.kongzhiBguang.activeSelf);
	}

	[Fact]
	public void Job06_Cry() {
		Open("jingling");
		Do("Canvas mingjiao");
		// 500 less 20 for the cry and two steps of drain; the 0.002 tolerance is below one step.
		Assert.Equal(480 - 2 * frame, K.AMaxHP, 0.002);
		Assert.True(K.mingjiaoA.isPlaying);
		Assert.Same(Find("A").transform, Find("ga(Clone)").transform.parent);
		// The cry effect lasts 10 s: still there at 9.9, gone by 10.1, with the sound stopped.
		Do("wait 9.9");
		Assert.NotNull(Find("ga(Clone)"));
		Do("wait 0.2");
		Assert.False(K.mingjiaoA.isPlaying);
		Assert.Null(Find("ga(Clone)"));
		float b = K.BMaxHP;
		Do("Canvas genghuanJ", "Canvas mingjiao");
		Assert.Equal(b - 20 - 2 * frame, K.BMaxHP, 0.002);
		Assert.True(K.mingjiaoB.isPlaying);
		Assert.Same(Find("B").transform, Find("ga(Clone)").transform.parent);
	}

	[Fact]
	public void Job07_GuideMarker() {
		Open("jingling");
		Do("Canvas zhilu", "wait 0.1");
		// zhilu costs A 50: 500 less 50 and about 0.1 s of drain is close to 450.
		Assert.Equal(450, K.AMaxHP, 0.5);
		Transform marker = Find("wti(Clone)").transform;
		// With A at the origin the marker settles at (0, 1, 0): it is lifted 3 above its owner and
		// moved 2 back toward it.
		Assert.Equal(new Vector3(0, 1, 0), marker.position);
		Faces(Find("B").transform, marker);
		Do("wait 6");
		Assert.Null(Find("wti(Clone)"));
		Do("Canvas genghuanJ", "Canvas zhilu", "wait 0.1");
		// B's zhilu also costs 50: about 6.2 s of drain first gives 443.8, within 0.5 of 444.
		Assert.Equal(444, K.BMaxHP, 0.5);
		marker = Find("wti(Clone)").transform;
		// B's marker starts at B, is lifted to B.y + 3 and moved 2 back, ending one unit above B.
		Assert.Equal(Find("B").transform.position + new Vector3(0, 1, 0), marker.position);
		Faces(Find("A").transform, marker);
	}

	[Fact]
	public void Job08_Burn() {
		Open("jingling");
		Do("Canvas Branshao");
		Assert.NotNull(Find("Bguang"));
		Assert.True(UI.yindao.enabled);
		Assert.Contains("燃烧生命", UI.jieshaoBb.text);
		float b = K.BMaxHP;
		Do("wait 1");
		// Burning costs bxue per second on top of the drain of 1; a second Branshao puts the light
		// out and leaves only the drain.
		Assert.Equal(b - 1 - GUANKAXINXI.bxue, K.BMaxHP, 0.002);
		Do("Canvas Branshao");
		Assert.Null(Find("Bguang"));
		b = K.BMaxHP;
		Do("wait 1");
		Assert.Equal(b - 1, K.BMaxHP, 0.002);
	}

	[Fact]
	public void Job09_Wind() {
		Open("jingling");
		Do("Canvas fengsu");
		// fengsu doubles both sticks' speed from 10 to 20 and lights B as Branshao does; a second
		// call undoes all of it.
		Assert.Equal(20, Find("AJoystickLeft").GetComponent<ETCJoystick>().tmSpeed);
		Assert.Equal(20, Find("BJoystickLeft").GetComponent<ETCJoystick>().tmSpeed);
		Assert.NotNull(Find("Bguang"));
		float b = K.BMaxHP;
		Do("wait 1");
		Assert.Equal(b - 1 - GUANKAXINXI.bxue, K.BMaxHP, 0.002);
		Do("Canvas fengsu");
		Assert.Equal(10, Find("AJoystickLeft").GetComponent<ETCJoystick>().tmSpeed);
		Assert.Equal(10, Find("BJoystickLeft").GetComponent<ETCJoystick>().tmSpeed);
		Assert.Null(Find("Bguang"));
		Assert.False(K.guangyuan);
	}

	[Fact]
	public void Job10_Water() {
		Open("jingling");
		float a = K.AMaxHP;
		Do("A OnTriggerEnter Water");
		// Water gives A 20, less one step of drain, and the Water body the command made is gone
		// afterwards.
		Assert.Equal(a + 20 - frame, K.AMaxHP, 0.002);
		Assert.DoesNotContain(Object.FindObjectsOfType<Collider>(), c => c.gameObject.CompareTag("Water"));
		Assert.Same(Find("A").transform, Find("shui(Clone)").transform.parent);
		Assert.True(UI.yindao.enabled);
		Assert.StartsWith("水娃：", UI.jieshaoA.text);
	}

	[Fact]
	public void Job11_FishZone() {
		Open("jingling");
		Do("A OnTriggerEnter yu");
		float b = K.BMaxHP;
		Do("wait 1");
		// Inside yu, B gains 1 over a second despite the drain; after leaving, it loses 1.
		Assert.Equal(b + 1, K.BMaxHP, 0.002);
		Do("A OnTriggerExit yu");
		b = K.BMaxHP;
		Do("wait 1");
		Assert.Equal(b - 1, K.BMaxHP, 0.002);
	}

	[Fact]
	public void Job12_Meeting() {
		Open("jingling");
		Do("A OnCollisionEnter B");
		Assert.True(UI.tongguan.enabled);
		Assert.True(Find("A").GetComponent<Rigidbody>().velocity.y > 0);
		Assert.True(Find("B").GetComponent<Rigidbody>().velocity.y > 0);
		// Set before the load because these statics carry into the next level; in jinglinghei, a
		// meeting with 400 each does not open tongguan.
		jinglingyidong.cuchunA = jinglingyidong.cuchunB = 400;
		Open("jinglinghei");
		Do("A OnCollisionEnter B");
		Assert.False(UI.tongguan.enabled);
		Assert.Contains("夜精灵", UI.jieshaoBb.text);
	}

	[Fact]
	public void Job13_AirWall() {
		Open("jingling");
		Do("A OnCollisionEnter kongqiqiang");
		Assert.True(UI.yindao.enabled);
		Assert.Contains("做错方向", UI.jieshaoBb.text);
	}

	[Fact]
	public void Job14_Finds() {
		// Reset so that every find below counts as new, whatever earlier tests set.
		GUANKAXINXI.chengjiuB = GUANKAXINXI.chengjiuC = GUANKAXINXI.chengjiuD = GUANKAXINXI.chengjiuE = GUANKAXINXI.chengjiuF
			= GUANKAXINXI.chengjiuG = GUANKAXINXI.chengjiuH = GUANKAXINXI.chengjiuI = GUANKAXINXI.chengjiuZ = GUANKAXINXI.tongguanb = false;
		Open("jingling");
		Do("A OnCollisionEnter cB");
		Assert.Equal(0.01f, RenderSettings.fogDensity);
		Assert.Contains("迷雾", UI.xunxineirong.text);
		Do("A OnCollisionEnter cC");
		Assert.Equal(10000, K.AMaxHP, 0.5);
		Assert.Contains("水生花", UI.xunxineirong.text);
		Do("A OnCollisionEnter cD");
		Assert.True(UI.kongzhifeng.activeSelf);
		Assert.Contains("风", UI.xunxineirong.text);
		Do("A OnCollisionEnter cE");
		// cE moves A onto one of the nine chuansongdian points.
		Assert.Contains(Find("A").transform.position, Enumerable.Range(1, 9).Select(i => Find("chuansongdian" + i).transform.position));
		Assert.Contains("传送墙", UI.xunxineirong.text);
		Do("A OnCollisionEnter cF");
		Assert.Contains("长老", UI.xunxineirong.text);
		// Five finds do not yet clear the level; all nine set tongguanb and open tongguan.
		Assert.False(UI.tongguan.enabled);
		Do("A OnCollisionEnter cG", "A OnCollisionEnter cH", "A OnCollisionEnter cI", "A OnCollisionEnter cZ");
		Assert.True(GUANKAXINXI.tongguanb);
		Assert.True(UI.tongguan.enabled);
		Assert.True(GUANKAXINXI.chengjiuB && GUANKAXINXI.chengjiuC && GUANKAXINXI.chengjiuD && GUANKAXINXI.chengjiuE && GUANKAXINXI.chengjiuF
			&& GUANKAXINXI.chengjiuG && GUANKAXINXI.chengjiuH && GUANKAXINXI.chengjiuI && GUANKAXINXI.chengjiuZ);
	}

	// The level chain: each level cleared, its story, the next level from the stored energies.
	[Fact]
	public void Job15_NextLevel() {
		string[] levels = { "jingling", "jinglingyun", "jinglinghei", "Zhuye" };
		string[] stories = { "他们成功从恐怖的移动沙漠中挣脱", "从云岛中出来后", "终于经过你的帮助" };
		Open("jingling");
		// Sent once before the loop; as Job19 shows, shengyinH takes its argument from A's energy.
		Do("kongzhi shengyinH 100");
		for (int i = 0; i < 3; i++) {
			// The third level is cleared by the find cG, not by the meeting.
			Do(i < 2 ? "A OnCollisionEnter B" : "A OnCollisionEnter cG");
			Assert.True(UI.tongguan.enabled);
			float a = K.AMaxHP, b = K.BMaxHP;
			Do("Canvas querenTG");
			Assert.Equal("Jiazai", Application.loadedLevelName);
			Assert.StartsWith(stories[i], Find("gushi").GetComponent<Text>().text);
			Do("wait 9.1");
			Assert.Equal(levels[i + 1], Application.loadedLevelName);
			if (i < 2) {
				// Energies carry over from the stored values, less about 0.1 of drain, within 0.2.
				Assert.Equal(a - 0.1, K.AMaxHP, 0.2);
				Assert.Equal(b - 0.1, K.BMaxHP, 0.2);
			}
		}
	}

	// The running total and the best total.
	[Fact]
	public void Job16_Quit() {
		// shijian adds up across quits, so it is zeroed first.
		GUANKAXINXI.shijian = 0;
		Open("jingling");
		Do("wait 3", "Canvas tuichu");
		Assert.Equal("Zhuye", Application.loadedLevelName);
		// 3 s of play gives a total of 3; a second run of 2 s takes it to 5, and zuigaofen follows
		// the total each time.
		Assert.Equal(3, GUANKAXINXI.shijian, 0.2);
		Assert.Equal(GUANKAXINXI.shijian, PlayerPrefs.GetFloat("zuigaofen"));
		Open("jingling");
		Do("wait 2", "Canvas tuichu");
		Assert.Equal(5, GUANKAXINXI.shijian, 0.2);
		Assert.Equal(GUANKAXINXI.shijian, PlayerPrefs.GetFloat("zuigaofen"));
	}

	[Fact]
	public void Job17_Hints() {
		Open("jingling");
		Do("Canvas Xunxi");
		Assert.True(UI.xunxi.enabled);
		Assert.NotEqual("", UI.xunxineirong.text);
		Do("Canvas guanbiXunxi");
		Assert.False(UI.xunxi.enabled);
		string[] notices = { "heishenXunxi", "heichuanXunxi", "huohuoshan", "huoyongsheng", "huoyuangu", "yunfeng", "yunjihuo" };
		var texts = new System.Collections.Generic.HashSet<string>();
		foreach (string notice in notices) {
			Do("Canvas guanbiXunxi", "Canvas " + notice);
			Assert.True(UI.xunxi.enabled);
			texts.Add(UI.xunxineirong.text);
		}
		// The set's count equals the array's length only if no two notices show the same text.
		Assert.Equal(notices.Length, texts.Count);
	}

	// Each line method shows its lines, and the panel closes itself after 4 s, its lines blanked.
	[Fact]
	public void Job18_Dialogue() {
		Open("jingling");
		foreach (string lines in new[] { "huoyuan", "kongqiA", "kongqiB", "fangxiangbiaoA", "fangxiangbiaoB", "Byuyun", "Ayuyun",
			"Byangguang", "heijianmian", "Yunyindao", "Yunmofa", "Yunxian", "shuiyuan" }) {
			// Each panel is still open at 3.9 s and shut by 4.1 s, its four lines each left as a
			// single space.
			Do("Canvas " + lines, "wait 3.9");
			Assert.True(UI.yindao.enabled);
			Assert.NotEqual("", (UI.jieshaoA.text + UI.jieshaoAa.text).Trim());
			Do("wait 0.2");
			Assert.False(UI.yindao.enabled);
			Assert.True(new[] { UI.jieshaoA, UI.jieshaoB, UI.jieshaoAa, UI.jieshaoBb }.All(t => t.text == " "));
		}
	}

	[Fact]
	public void Job19_EffectsOnB() {
		Open("jingling");
		Do("kongzhi Byu");
		float b = K.BMaxHP;
		Do("wait 1", "kongzhi Bcyu");
		// Byu then Bcyu over one second costs B 6, plus one step for the command that ends it.
		Assert.Equal(b - 6 - frame, K.BMaxHP, 0.002);
		Do("kongzhi Bguang");
		b = K.BMaxHP;
		Do("wait 1", "kongzhi Bcguang");
		// Bguang over one second nets B a gain of 1, less one step.
		Assert.Equal(b + 1 - frame, K.BMaxHP, 0.002);
		b = K.BMaxHP;
		Do("kongzhi shuB");
		// shuB gives B 20; shengyinH 30 then takes 30 from A, and jihuo with shuisheng raises both
		// to 10000.
		Assert.Equal(b + 20 - frame, K.BMaxHP, 0.002);
		float a = K.AMaxHP;
		Do("kongzhi shengyinH 30");
		Assert.Equal(a - 30 - frame, K.AMaxHP, 0.002);
		Do("kongzhi jihuo", "kongzhi shuisheng");
		Assert.Equal(10000, K.BMaxHP, 0.5);
		Assert.Equal(10000, K.AMaxHP, 0.5);
	}

	[Fact]
	public void Job20_AchievementsPanel() {
		GUANKAXINXI.chengjiuA = GUANKAXINXI.chengjiuB = false;
		Open("jingling");
		Do("A OnCollisionEnter cB", "Canvas tuichu");
		// Only the found cB line turns black; cA keeps its default colour.
		Assert.Equal(Color.black, Find("cB").GetComponent<Text>().color);
		Assert.NotEqual(Color.black, Find("cA").GetComponent<Text>().color);
		Canvas panel = Find("chengjiu").GetComponent<Canvas>();
		Assert.False(panel.enabled);
		Do("Canvas Dchengjiu");
		Assert.True(panel.enabled);
		Do("Canvas Gchengjiu");
		Assert.False(panel.enabled);
	}

	[Fact]
	public void Job21_DialogueBoard() {
		Open("jingling");
		foreach (string lines in new[] { "dierguan", "Byuyun", "Ayuyun", "Byangguang", "Yunyindao", "Yunmofa" }) {
			// Waiting 4 s first lets the previous panel close, so each line method is checked on
			// its own.
			Do("wait 4", "duihuatext " + lines);
			Assert.True(UI.yindao.enabled);
			Assert.NotEqual("", (UI.jieshaoA.text + UI.jieshaoAa.text).Trim());
		}
	}

	[Fact]
	public void Job22_DirectionSign() {
		Open("jingling");
		Transform arrow = Find("jiantou").transform;
		// The arrow first faces A; touching A turns it toward B, and touching B turns it back.
		Faces(Find("A").transform, arrow);
		Do("fangxiangbiao OnCollisionEnter A");
		Faces(Find("B").transform, arrow);
		Assert.Contains("方向标", UI.jieshaoA.text);
		Do("fangxiangbiao OnCollisionEnter B");
		Faces(Find("A").transform, arrow);
		Assert.Contains("方向标", UI.jieshaoBb.text);
	}

	[Fact]
	public void Job23_Follower() {
		Open("jingling");
		Find("A").transform.position = new Vector3(3, 4, 5);
		Do("wait 0");
		Assert.Equal(new Vector3(3, 4, 5), Find("xingjigensuiyi").transform.position);
	}

	[Fact]
	public void Job24_DriftingWalls() {
		Open("jingling");
		// Leaving qiangti and heiqiang gives each a moving script; they move during the first
		// second, and after 20 s the scripts are gone and they stay put.
		Do("pengzhuang OnCollisionExit qiangti", "pengzhuang OnCollisionExit heiqiang");
		GameObject wall = Find("qiangti"), black = Find("heiqiang");
		Assert.NotNull(wall.GetComponent<qiangtiziji>());
		Assert.NotNull(black.GetComponent<heqiang>());
		Vector3 p = wall.transform.position, q = black.transform.position;
		Do("wait 1");
		Assert.NotEqual(p, wall.transform.position);
		Assert.NotEqual(q, black.transform.position);
		Do("wait 19");
		Assert.Null(wall.GetComponent<qiangtiziji>());
		Assert.Null(black.GetComponent<heqiang>());
		p = wall.transform.position;
		Do("wait 1");
		Assert.Equal(p, wall.transform.position);
	}

	[Fact]
	public void Job25_TouchView() {
		Open("jingling");
		Transform view = Find("shexinger").transform, camera = Find("Main Camera").transform;
		// A one-finger drag of 30 along x turns shexinger.
		Do("touch 100 100 30 0");
		Assert.NotEqual(Quaternion.identity, view.rotation);
		// Fingers moving apart, 90 to 80 and 210 to 220, take the camera to a positive z; moving
		// together, 100 to 110 and 200 to 190, take it back.
		Do("touch 90 100 -10 0 210 100 10 0");
		float z = camera.position.z;
		Assert.True(z > 0);
		Do("touch 100 100 10 0 200 100 -10 0");
		Assert.True(camera.position.z < z);
	}

	[Fact]
	public void Job26_Lifts() {
		Open("jingling");
		NewBehaviourScript lift = Find("shengjiang").GetComponent<NewBehaviourScript>();
		Do("shengjiang scen1", "wait 1");
		// Both start at y 0 and rise 1 per second, so a second plus the command's step gives 1 +
		// frame; scen2 leaves scen1A where it is.
		Assert.Equal(1 + frame, lift.scen1A.position.y, 0.002);
		Assert.Equal(1 + frame, lift.scen1B.position.y, 0.002);
		Do("shengjiang scen2", "wait 1");
		Assert.Equal(1 + frame, lift.scen1A.position.y, 0.002);
		Do("shengjiang scen3");
		Assert.Equal(3, lift.shukong);
		Do("shengjiang scen4");
		Assert.Equal(4, lift.shukong);
	}
}
