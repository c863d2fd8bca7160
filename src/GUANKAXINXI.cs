/*
 * Static state shared across scenes: the loading screen reads the two strings and the achievement
 * screen reads the flags.
 */
using UnityEngine;

public class GUANKAXINXI {
	public static int bxue = 5;
	public static bool chengjiuA, chengjiuB, chengjiuC,chengjiuD,chengjiuE,chengjiuF,chengjiuG,chengjiuH,chengjiuI,chengjiuZ;
	public static string global_name, mingziyin;
	public static float shijian;
	public static bool tongguanb, tongguana;
	

}
