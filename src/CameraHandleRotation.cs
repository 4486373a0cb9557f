/*
 * Orbits a camera around a target under mouse control: holding the right button turns it with
 * mouse motion, and the scroll wheel changes its distance.
 */
using UnityEngine;
using System;

/// <summary>
/// 摄像机绕着人物转动
/// </summary>
public class CameraHandleRotation
{
    /// <summary>
    /// 人物和摄像机的距离
    /// </summary>
    [Range(3,11)]
	public float dis = 10.0f;

    /// <summary>
    /// 水平转动的角度
    /// </summary>
	public float yaw = -42.0f;

    /// <summary>
    /// 垂直转动的角度
    /// </summary>
	public float pitch = -50.0f;

    /// <summary>
    /// 降低灵敏度的除数
    /// </summary>
	public float slowDegree = 5.0f;

    private Vector3 newCamPos = Vector3.zero;

    /// <summary>
    /// 重置数据
    /// </summary>
    public void ReSetData()
    {
        dis = 10;
        yaw = -42;
        pitch = -50;
        slowDegree = 5;
        newCamPos = Vector3.zero;
    }

    /// <summary>
    /// 每帧刷新计算摄像机的位置
    /// </summary>
    public void CameraUpdate(Transform transform, Transform target)
    {
        // Without a target, the camera stays where it is.
        if (target == null)
        { 
            return;
        }
        transform.position = target.position;
        if (Input.GetKey(KeyCode.Mouse1))
        {
            //通过鼠标x,y的移动来确定yaw和pitch所在的位置
            yaw -= Input.GetAxis("Mouse X");
            pitch += Input.GetAxis("Mouse Y");
        }
        //通过鼠标滚轮的滚动来确定距离dis
        dis -= Input.GetAxis("Mouse ScrollWheel");
        //根据相关角度来确定摄像机的坐标
        newCamPos.x = target.position.x + dis * Mathf.Cos(pitch / slowDegree) * Mathf.Cos(yaw / slowDegree);
        // Angles are divided by slowDegree before the radian trig, so with slowDegree 5 the
        // default pitch of -50 becomes -10 radians.
        newCamPos.y = target.position.y + dis * Mathf.Sin(pitch / slowDegree);
        newCamPos.z = target.position.z + dis * Mathf.Cos(pitch / slowDegree) * Mathf.Sin(yaw / slowDegree);

        // dis isn't clamped in this method, so scrolling can move it outside the 3 to 11 range the
        // attribute declares.
        transform.position = newCamPos;
        transform.LookAt(target);
    }
}
