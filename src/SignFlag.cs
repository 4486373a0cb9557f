/*
 * Holds three integer masks parsed from binary strings; GetFlag returns the first, and
 * GetFlagByTag returns the mask for tag 1, 2 or 3, and 0 for any other tag.
 */
using UnityEngine;

public class SignFlag{
	//青龙符号
	private static int Flag = System.Convert.ToInt32("0000000000000111111111111111111",2);
	//白虎符号
	private static int Flag2 = System.Convert.ToInt32("00000000000000000000000000000000",2);
	//朱雀符号
	private static int Flag3 = System.Convert.ToInt32("00000000000000000000000000000001",2);

	public static int GetFlag(){
		return Flag;
	}

	public static int GetFlagByTag(int tag){
		switch(tag){
		case 1:
			return Flag;
		case 2:
			return Flag2;
		case 3:
			return Flag3;
		default :
			return 0;
		}
	}
}
