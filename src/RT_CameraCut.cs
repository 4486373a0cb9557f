/*
 * Sequencer event that switches to camera m_CameraIndex through the RT_CamerasController on the
 * affected object when fired. It does nothing if that component is missing.
 */
#region Using Directives
using UnityEngine;

using WellFired;

using RealTimeAnim;
#endregion
[USequencerFriendlyName("切镜头")]
[USequencerEvent("自定义事件/切镜头")]
public class RT_CameraCut : USEventBase
{
	public int m_CameraIndex;
	
	public override void FireEvent()
	{
		var _Controller = AffectedObject.GetComponent<RT_CamerasController>();
		if(_Controller != null)
		{
			_Controller.CutCamera(m_CameraIndex);
		}
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}
}
