/*
 * Flies a UI object along waypoints with DOTween, then tells Lua which item arrived. Points added
 * with SetFlyPath are used by one flight: index 0 is the gathering spot and the whole list is a
 * CatmullRom path. The bag and position flights end by hiding the image, clearing the waypoints
 * and passing the stored key to the Lua function FlyToBag.ToActive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIFlyinto : MonoBehaviour
{
	public GameObject obj;

	public GameObject goal;

	private string key;

	private Image image;

	/// <summary>
	/// Needs at least one point before a flight, since index 0 is read; the bag and position
	/// flights clear it, so points are added again for the next one.
	/// </summary>
	private List<Vector3> flyItemPath = new List<Vector3>();

	private float goUpTime = 1f;

	private float flyTime = 2f;

	/// <summary>
	/// 设置飞行路径
	/// </summary>
	/// <param name="pos"></param>
	public void SetFlyPath(Vector3 pos)
	{
		flyItemPath.Add (pos);
	}

	public void SetTime(float gouptime, float flytime)
	{
		goUpTime = gouptime;
		flyTime = flytime;
	}

	/// <summary>
	/// 飞行入包
	/// </summary>
	public void FlyInToBag(GameObject sprite,GameObject icon, string selfkey)
	{
		obj = sprite;
		goal = icon;
		key = selfkey;
		image = obj.transform.GetComponent<Image> ();
		image.color = new Vector4 (255, 255, 255, 0);
		DOTween.ToAlpha (()=>image.color,x=>image.color = x,1f,goUpTime);
		var goz = Color.white;
		var pa = PathType.CatmullRom;
		var mode = PathMode.Ignore;
		// The path is chained on the goal's move, which takes the same time as the object's move
		// below, so it starts once both reach the first waypoint.
		goal.transform.DOMove(flyItemPath[0], goUpTime).OnComplete(()=> {
			sprite.transform.DOPath (flyItemPath.ToArray(), flyTime, pa, mode, 5, goz).OnComplete(()=>{
				CallMethond();
			});
		});
		obj.transform.DOMove(flyItemPath[0], goUpTime);
	}

	/// <summary>
	/// 飞向目标
	/// </summary>
	public void FlyIntoPosition(GameObject itemIcon, GameObject icon, string selfkey)
	{
		obj = itemIcon;
		goal = icon;
		key = selfkey;
		image = obj.transform.GetComponent<Image> ();
		image.color = new Vector4 (255, 255, 255, 0);
		DOTween.ToAlpha (()=>image.color,x=>image.color = x,1f,goUpTime);
		var goz = Color.white;
		var pa = PathType.CatmullRom;
		var mode = PathMode.Ignore;
		goal.transform.DOMove(flyItemPath[0], goUpTime).OnComplete(()=> {
			// Same sequence as FlyInToBag, with the item icon taking the path.
			itemIcon.transform.DOPath (flyItemPath.ToArray(), flyTime, pa, mode, 5, goz).OnComplete(()=>{
				CallMethond();
			});
		});
		obj.transform.DOMove(flyItemPath[0], goUpTime);
	}

	/// <summary>
	/// 七夕转转转
	/// </summary>
	public void QiXiaZhuanFly()
	{
		Vector3 startPosition = transform.position;
		// This flight keeps the waypoints and snaps the transform back to its start when done.
		transform.DOPath (flyItemPath.ToArray(), flyTime, PathType.CatmullRom, PathMode.Ignore, 5).OnComplete(()=>{
			transform.position = startPosition;
		});
	}

	private void CallMethond()
	{
		image.color = new Vector4 (255, 255, 255, 0);
		image.sprite = null;
		flyItemPath.Clear ();
		if (ioo.gameMain.uluaMgr != null) {
			string fun = "FlyToBag.ToActive";
			ioo.gameMain.uluaMgr.CallLuaFunction (fun, new object[]{
				key,
			});
		}
	}
}
