/*
 * Holds the idiom pool and the random pickers the game modes use. getJielong returns an idiom that
 * chains onto the question. The pickers for wrong choices redraw by recursion until the draw
 * differs from the value they are given.
 */
using UnityEngine;
using System.Collections.Generic;

public class LexIconAll
{

	//成语库：每个成语的末字都是另一个成语的首字，接龙可以一直接下去
	private static string[] lexIcons = {
		"一鼓作气", "气象万千", "千军万马", "马首是瞻", "瞻前顾后", "后患无穷", "穷途末路", "路见不平",
		"平起平坐", "坐井观天", "天下第一", "一心一意", "意气风发", "发扬光大", "大快人心", "心猿意马"
	};
	//看图猜成语：第 N 个成语是图片 pic/level_1_t_N 的答案
	public static string[] lexAndPics = { "坐井观天", "千军万马", "一鼓作气", "心猿意马", "平起平坐", "路见不平" };

	public static string getQuestion ()
	{
		return lexIcons [Random.Range (0, lexIcons.Length)];
	}

	//以 question 末字开头的成语，没有就返回空
	public static string getJielong (string question)
	{
		List<string> list = new List<string> ();
		foreach (string item in lexIcons) {
			// Compares the first character with the question's last character; for example, 一鼓作气
			// ends in 气 and matches 气象万千.
			if (item [0] == question [question.Length - 1]) {
				list.Add (item);
			}
		}
		if (list.Count == 0) {
			return string.Empty;
		}
		return list [Random.Range (0, list.Count)];
	}

	//不以 question 末字开头的成语
	public static string getJielongAther (string question)
	{
		string str = getQuestion ();
		if (str [0] == question [question.Length - 1]) {
			return getJielongAther (question);
		}
		return str;
	}

	//不是 hanzi 的一个汉字
	public static string getHanzi (string hanzi)
	{
		// Range(0, 4) on ints gives 0 to 3, so this picks one of the drawn idiom's four
		// characters.
		string str = getQuestion ().Substring (Random.Range (0, 4), 1);
		if (str == hanzi) {
			return getHanzi (hanzi);
		}
		return str;
	}

	public static string getTuAnswer (int index)
	{
		return lexAndPics [index];
	}

	//不是 answer 的成语
	public static string getCaituCuoA (string answer)
	{
		string str = getQuestion ();
		if (str == answer) {
			return getCaituCuoA (answer);
		}
		return str;
	}
}
