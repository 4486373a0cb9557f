/*
 * Moves an object in a straight line from a start point to an end point, with its speed shaped by
 * an animation curve and an optional height curve. Awake integrates the speed curve once, using
 * CurveSamplingCount samples. Init sets the total time and starts the motion. Update steps along
 * the line each frame, and when time runs out it raises OverProcess.
 */
using UnityEngine;
using System;

public class SpriteMove : MonoBehaviour
{
	[Range(1, 100)] //积分计算采样次数
	public int CurveSamplingCount = 1;
	//Z轴方向上,参数是前一个点到当前点的dis,返回dis所用时间
	public AnimationCurve Speed;
	//通过没有y的向量单位化而不是使用曲线开方的值来简化场景美术调节的复杂度        其实差别不大
	public bool UseYCurve;
	public AnimationCurve YCurve;

	public Action OverProcess;
	
	float speedCurveIntegral;//曲线的积分
	float TotalTime;//移动总耗时
	float reciprocalTotalTime;
	float currentMoveTime = 0;

	Vector3 lineDir;
	Vector3 currentFrameMove;

	float lastY = 0;
	float currentY;
	
	bool isOver = true;
	
	void Awake()
	{
		//实际上每隔一定坐标单位插入帧的算法也可以,使用一次采样也可以
		//但展示效果不会比速度预计算差.实际生产中1米采一次样足够,使用1帧1帧积分最精确,但实际不需要
		CalculateSpeedCurveIntegral();
	}

	void Update()
	{
		if (isOver)
		{
			return;
		}

		if (currentMoveTime > TotalTime)
		{
			MoveOverInvoke();
			return;
		}

		currentMoveTime += Time.deltaTime;
		
		currentFrameMove = lineDir * Speed.Evaluate(currentMoveTime * reciprocalTotalTime) * Time.deltaTime;
		
		if (UseYCurve)
		{
			currentY = YCurve.Evaluate(currentMoveTime * reciprocalTotalTime);
			// YCurve gives a height offset, so only its change since the last frame is added to
			// this step.
			currentFrameMove += new Vector3(0, currentY - lastY, 0);
			lastY = currentY;
		}
		
		transform.forward = currentFrameMove;
		transform.position += currentFrameMove;
	}

	public void Init(Vector3 startPos, Vector3 endPos)
	{
		isOver = false;
		currentMoveTime = 0;
		lastY = 0;
		transform.position = startPos;
		//更新Dir
		lineDir = endPos - startPos;
		// Travel time is distance divided by the speed curve's integral: a distance of 10 with an
		// integral of 2 gives 5 seconds. Speed is then sampled at the normalized time
		// currentMoveTime / TotalTime.
		TotalTime = lineDir.magnitude / speedCurveIntegral;

		if (TotalTime < 0.01f)
		{
			// For moves shorter than 0.01 s, time is pushed past TotalTime, so the next Update
			// ends the move and raises OverProcess at once.
			currentMoveTime = TotalTime + 1;
			return;
		}

		lineDir.Normalize();
		reciprocalTotalTime = 1f / TotalTime;
	}

	void MoveOverInvoke()
	{
		isOver = true;
		if (OverProcess != null)
		{
			OverProcess();
		}
	}

	void CalculateSpeedCurveIntegral()
	{
		speedCurveIntegral = Speed.CalculateCurveIntegral(CurveSamplingCount);
		if (speedCurveIntegral == 0)
		{
			Debugger.Log("移动精灵速度曲线没有配置:" + name);
		}
	}
}
