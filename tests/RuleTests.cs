using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules that the jobs rest on.
public class RuleTests {

	// A value v of Random.value * 10 picks point floor(v) + 1; below 1 and from 9 up, point 1.
	[Fact]
	public void PointsPickedFromRandomValue() {
		Open("jingling");
		int below = 0, above = 0;
		for (int seed = 0; seed < 100; seed++) {
			UnityEngine.Random.InitState(seed);
			float v = UnityEngine.Random.value * 10;
			int point = v < 9 ? (int)v + 1 : 1;
			below += v < 1 ? 1 : 0;
			above += v >= 9 ? 1 : 0;
			UnityEngine.Random.InitState(seed);
			K.Bchusheng();
			Assert.Equal(Find("Bdian" + point).transform.position, Find("B").transform.position);
			UnityEngine.Random.InitState(seed);
			Find("A").GetComponent<zengyiA>().Chuansong();
			Assert.Equal(Find("chuansongdian" + point).transform.position, Find("A").transform.position);
		}
		Assert.True(below > 0 && above > 0);
	}

	// x from 1 to 9, one pair of lines for each x up to 4 and one shared above 4; the board picks
	// by its own x the same way.
	[Fact]
	public void LinesPickedByX() {
		Open("jingling");
		var water = new Dictionary<float, string>();
		var fire = new Dictionary<float, string>();
		for (int n = 0; n < 80; n++) {
			Do("Canvas shuiyuan");
			Assert.Equal(Lines(water, UI.x, UI.jieshaoA.text), UI.jieshaoA.text);
			Do("Canvas huoyuan");
			Assert.Equal(Lines(fire, UI.x, UI.jieshaoAa.text), UI.jieshaoAa.text);
		}
		foreach (var picked in new[] { water, fire }) {
			Assert.Equal(Enumerable.Range(1, 9).Select(i => (float)i), picked.Keys.OrderBy(x => x));
			Assert.Equal(5, picked.Values.Distinct().Count());
			Assert.Single(picked.Where(p => p.Key > 4).Select(p => p.Value).Distinct());
		}
		duihuatext board = Find("duihuatext").GetComponent<duihuatext>();
		for (int x = 1; x <= 9; x++) {
			board.x = x;
			Do("duihuatext shuiyuan", "duihuatext huoyuan");
			Assert.Equal(water[x], UI.jieshaoA.text);
			Assert.Equal(fire[x], UI.jieshaoAa.text);
		}
	}

	// Xunxi: x from 1 to 17, a hint of the current level's own list; in jinglinghei all from 12 up
	// share the last one.
	[Fact]
	public void HintsPickedForTheLevel() {
		var lists = new List<Dictionary<float, string>>();
		foreach (string level in new[] { "jingling", "jinglingyun", "jinglinghei" }) {
			jinglingyidong.cuchunA = jinglingyidong.cuchunB = 500;
			Open(level);
			var hints = new Dictionary<float, string>();
			for (int n = 0; n < 100; n++) {
				Do("Canvas Xunxi");
				Assert.InRange(UI.x, 1, 17);
				Assert.Equal(Lines(hints, UI.x, UI.xunxineirong.text), UI.xunxineirong.text);
			}
			lists.Add(hints);
		}
		Assert.Empty(lists[0].Values.Intersect(lists[1].Values));
		Assert.Empty(lists[1].Values.Intersect(lists[2].Values));
		Assert.Empty(lists[0].Values.Intersect(lists[2].Values));
		Assert.Single(lists[2].Where(p => p.Key >= 12).Select(p => p.Value).Distinct());
		Assert.Equal(12, lists[2].Values.Distinct().Count());
	}

	// With burning, rain, the fish zone and light all on, B changes by -1 -bxue -5 +2 +2 a second.
	[Fact]
	public void EnergyEffectsStack() {
		Open("jingling");
		Do("Canvas Branshao", "kongzhi Byu", "kongzhi Ayu", "kongzhi Bguang");
		float b = K.BMaxHP, a = K.AMaxHP;
		Do("wait 1");
		Assert.Equal(b - 1 - GUANKAXINXI.bxue - 5 + 2 + 2, K.BMaxHP, 0.002);
		Assert.Equal(a - 1, K.AMaxHP, 0.002);
	}

	// The lines first seen for x, which each later pick of that x must show again.
	static string Lines(Dictionary<float, string> seen, float x, string shown) {
		Assert.Equal(Math.Floor(x), x);
		if (!seen.ContainsKey(x))
			seen[x] = shown;
		return seen[x];
	}
}
