using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// The pet's line game. A level's control points are the children of a parent on a screen-space
/// canvas, in order; after BeginDraw the finger links them by drawing a line: a point is kept
/// each time it moves minPixelMove pixels, up to maxPoints, and the next control point counts
/// when the finger passes within lineWidth of it. The last one calls Lua
/// "PetDrawLine.OnDrawEnd"(level). DoRotate moves the Lua transform round lineRoot on a circle
/// to destAngle, bulging out by curveness on the way; SkipRotate puts it there at once.
/// </summary>
public class PetDrawLine : MonoBehaviour
{
	public Material lineMaterial;
	public int maxPoints = 500;
	public float lineWidth = 20;
	public int minPixelMove = 5;
	public Transform lineRoot;

	readonly Dictionary<int, Transform[]> controlPoints = new Dictionary<int, Transform[]>();
	readonly List<Vector2> line = new List<Vector2>();
	Transform luaTransform;
	/// <summary>
	/// The level being played; the ones below it are done.
	/// </summary>
	int mainLevelIndex;
	int drawLevel = -1;
	int reached;

	float angle, startAngle, destAngle, radius, roundSpeed, curveness;
	bool rotating;

	public void InitControlPoint(int level, Transform parent, Transform luaTransform, int mainLevelIndex)
	{
		Transform[] points = new Transform[parent.childCount];
		for (int i = 0; i < points.Length; i++)
		{
			points[i] = parent.GetChild(i);
		}
		controlPoints[level] = points;
		this.luaTransform = luaTransform;
		this.mainLevelIndex = mainLevelIndex;
	}

	public void BeginDraw(int level)
	{
		drawLevel = controlPoints.ContainsKey(level) ? level : -1;
		reached = 0;
		line.Clear();
	}

	public void CallLua(string luaFunction)
	{
		if (LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction(luaFunction, luaTransform);
		}
	}

	public void DoRotate(float destAngle, float radius, float roundSpeed, float curveness)
	{
		this.startAngle = angle;
		this.destAngle = destAngle;
		this.radius = radius;
		this.roundSpeed = Mathf.Abs(roundSpeed);
		this.curveness = curveness;
		rotating = true;
	}

	public void SkipRotate(float destAngle, float radius, float roundSpeed, float curveness)
	{
		DoRotate(destAngle, radius, roundSpeed, curveness);
		angle = destAngle;
		Place();
		rotating = false;
	}

	void Update()
	{
		if (drawLevel >= 0 && Input.GetMouseButton(0))
		{
			Draw(Input.mousePosition);
		}
		if (rotating)
		{
			angle = Mathf.MoveTowards(angle, destAngle, roundSpeed * Time.deltaTime);
			Place();
			rotating = angle != destAngle;
		}
	}

	void Draw(Vector2 pos)
	{
		if (line.Count >= maxPoints || (line.Count > 0 && Vector2.Distance(pos, line[line.Count - 1]) < minPixelMove))
		{
			return;
		}
		line.Add(pos);
		Transform[] points = controlPoints[drawLevel];
		if (reached < points.Length && Vector2.Distance(pos, points[reached].position) <= lineWidth)
		{
			reached++;
			if (reached == points.Length)
			{
				int level = drawLevel;
				drawLevel = -1;
				if (LuaScriptMgr.Instance != null)
				{
					LuaScriptMgr.Instance.CallLuaFunction("PetDrawLine.OnDrawEnd", level);
				}
			}
		}
	}

	void Place()
	{
		if (luaTransform == null || lineRoot == null)
		{
			return;
		}
		float total = destAngle - startAngle;
		float progress = total != 0 ? (angle - startAngle) / total : 1;
		float r = radius * (1 + curveness * Mathf.Sin(Mathf.PI * progress));
		float a = angle * Mathf.Deg2Rad;
		luaTransform.position = lineRoot.position + new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0) * r;
	}
}
