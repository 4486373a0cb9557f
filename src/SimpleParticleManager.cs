/*
 * Keeps a static render camera for SimpleParticle billboards and a count of live users. Start, and
 * each Update while the count is positive, take the first entry of Camera.allCameras.
 */
using UnityEngine;

public class SimpleParticleManager : MonoBehaviour {

    //当前渲染相机
    public static Camera m_curRenderCamera;

    //统计有多少使用该脚本资源的节点
    private static int _useCount = 0;

    void Start () {
	    
        m_curRenderCamera = Camera.allCameras[0];
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (_useCount > 0)
	    {
            m_curRenderCamera = Camera.allCameras[0];
	    }
	}

    public static int useCount
    {
        get { return _useCount; }
        set { _useCount = value; }
    }
}
