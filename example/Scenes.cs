// The scenes, laid out in code when the engine stand-in loads them: the objects that the scripts
// find by name, each with its scripts and the inspector fields they read. No art.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Scenes {
	/// <summary>
	/// Set after the first Open, so the layout handler is added only once; a second handler would
	/// lay out every later scene again and duplicate each object.
	/// </summary>
	static bool hooked;

	// Loads a scene the way the engine does, laying it out here.
	public static void Open(string name) {
		if (!hooked)
			SceneManager.sceneLoaded += (scene, mode) => Layout(scene.name);
		hooked = true;
		// LoadLevel destroys every object before it raises sceneLoaded, so Layout always builds on
		// an empty scene.
		Application.LoadLevel(name);
	}

	static void Layout(string name) {
		if (name == "Zhuye") {
			GameObject menu = Make("Canvas");
			menu.AddComponent<zhuye>();
			chengjiuxitong chengjiu = menu.AddComponent<chengjiuxitong>();
			chengjiu.chengjiu = Panel("chengjiu", menu.transform);
			// Each public Text field whose name starts with c gets a line named after the field
			// and reading that name; a field cB, say, gives a Text cB under the chengjiu panel.
			Fill<Text>(chengjiu, "c", field => Line(field, chengjiu.chengjiu, field));
		} else if (name == "Jiazai") {
			JINDU jindu = Make("Canvas").AddComponent<JINDU>();
			// The gushi line sits in a panel under the script's own canvas object.
			jindu.A = Line("gushi", Panel("jindu", jindu.transform));
		} else if (name == "jingling" || name == "jinglingyun" || name == "jinglinghei") {
			Level();
		}
	}

	static void Level() {
		// Levels start with fog at 0.05 rather than the stub's default of 0.01.
		RenderSettings.fogDensity = 0.05f;
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		// Plain objects left in the scene; Instantiate copies them as shui(Clone) and so on, and
		// Find still sees the originals.
		GameObject shui = Make("shui"), ga = Make("ga"), wti = Make("wti");	// prefabs
		// Each body's tag equals its name, so a contact command can find A or B by tag.
		GameObject A = Body("A", "A"), B = Body("B", "B");
		// Nine points per row, ten apart: i = 3 gives Bdian3 at (30, 0, 40) and chuansongdian3 at
		// (30, 0, -40).
		for (int i = 1; i <= 9; i++) {
			Make("Bdian" + i).transform.position = new Vector3(10 * i, 0, 40);
			Make("chuansongdian" + i).transform.position = new Vector3(10 * i, 0, -40);
		}
		Make("Ashengyin").AddComponent<AudioSource>();
		Make("Bshengyin").AddComponent<AudioSource>();
		foreach (string n in new[] { "ACamera", "BCamera", "Aerduo", "Berduo" })
			Make(n);
		// Apart from the yaogan objects, so that Find sees both while one sprite's are off.
		ETCJoystick joystickA = Make("AJoystickLeft").AddComponent<ETCJoystick>();
		Make("BJoystickLeft").AddComponent<ETCJoystick>().tmSpeed = joystickA.tmSpeed = 10;

		zengyiA a = A.AddComponent<zengyiA>();
		a.prefab = shui;
		a.ga = ga;
		a.wti = wti.transform;
		a.jingB = B.transform;
		zengyiB b = B.AddComponent<zengyiB>();
		b.ga = ga;
		b.wti = wti.transform;
		b.guang = Make("Bguang", B.transform);
		// Off from the start; B's Ranshao turns it on.
		b.guang.SetActive(false);
		b.jingA = A.transform;

		jinglingyidong kongzhi = Make("kongzhi").AddComponent<jinglingyidong>();
		kongzhi.jinglingA = A;
		kongzhi.jinglingB = B;
		kongzhi.kongzhi = A;
		// Every GameObject field starting yaogan becomes a new object named as the field.
		Fill<GameObject>(kongzhi, "yaogan", field => Make(field));

		youUI ui = Make("Canvas").AddComponent<youUI>();
		Transform c = ui.transform;
		ui.jinglingA = Make("jinglingA", c).AddComponent<Slider>();
		ui.jinglingB = Make("jinglingB", c).AddComponent<Slider>();
		// The empty prefix matches every public Canvas field; this must run before the lines
		// below, which are placed in ui.yindao and ui.xunxi.
		Fill<Canvas>(ui, "", field => Panel(field, c));
		ui.jieshaoA = Line("jieshaoA", ui.yindao);
		ui.jieshaoB = Line("jieshaoB", ui.yindao);
		ui.jieshaoAa = Line("jieshaoAa", ui.yindao);
		ui.jieshaoBb = Line("jieshaoBb", ui.yindao);
		ui.xunxineirong = Line("xunxineirong", ui.xunxi);
		ui.kongzhiBguang = Make("kongzhiBguang", c);
		ui.kongzhifeng = Make("kongzhifeng", c);
		ui.ck = joystickA;

		fangxiangbiao sign = Make("fangxiangbiao").AddComponent<fangxiangbiao>();
		sign.daodan2 = Make("jiantou", sign.transform).transform;
		// Moved after the arrow is parented, so the arrow, at local zero, follows it to (0, 0,
		// 20).
		sign.transform.position = new Vector3(0, 0, 20);
		sign.jingA = A.transform;
		Make("pengzhuang").AddComponent<pengzhuang>();
		Make("xingjigensuiyi").AddComponent<xingjigensuiyi>().gensui = A;
		Make("shexinger").AddComponent<shexinger>();
		// Transform fields starting scen, such as scen1A, become objects of the same name.
		Fill<Transform>(Make("shengjiang").AddComponent<NewBehaviourScript>(), "scen", field => Make(field).transform);
		duihuatext board = Make("duihuatext").AddComponent<duihuatext>();
		board.jieshaoA = ui.jieshaoA;
		board.jieshaoB = ui.jieshaoB;
		board.jieshaoAa = ui.jieshaoAa;
		board.jieshaoBb = ui.jieshaoBb;
		board.duihua = ui.yindao;
		board.xinshouyindao = ui.xinshouyindao;
		board.x = 1;
	}

	// A body that contacts can reach.
	public static GameObject Body(string name, string tag) {
		GameObject body = Make(name, tag);
		body.AddComponent<Rigidbody>();
		body.AddComponent<Collider>();
		return body;
	}

	/// <summary>
	/// The new object is at the origin when parented, and the parent setter keeps that world
	/// position.
	/// </summary>
	static GameObject Make(string name, Transform parent) {
		GameObject g = Make(name);
		g.transform.parent = parent;
		return g;
	}

	static GameObject Make(string name, string tag = "Untagged") {
		return new GameObject(name) { tag = tag };
	}

	static Canvas Panel(string name, Transform parent) {
		return Make(name, parent).AddComponent<Canvas>();
	}

	static Text Line(string name, Canvas panel, string text = "") {
		Text line = Make(name, panel.transform).AddComponent<Text>();
		line.text = text;
		return line;
	}

	// Sets each public field of that type whose name starts so to a new object named after it.
	static void Fill<T>(MonoBehaviour script, string start, Func<string, T> make) {
		// Only fields of exactly type T match, so a field of a derived type is left alone; a
		// matching field is overwritten even if already set.
		foreach (var field in script.GetType().GetFields())
			if (field.FieldType == typeof(T) && field.Name.StartsWith(start))
				field.SetValue(script, make(field.Name));
	}
}
