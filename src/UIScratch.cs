/*
 * Scratch card: a readable texture on a RawImage starts fully opaque, and dragging the mouse
 * clears its alpha in square brush stamps. Reset prepares the texture and material and must run
 * before input, because it assigns the texture, rect and camera the other methods use. Update
 * tracks the button and reports to Lua each frame, while a coroutine every 0.07 seconds stamps a
 * line from the last point to the latest mouse position. The card is done when four sample pixels
 * near the centre are no longer opaque.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
/// <summary>
/// 刮刮乐脚本
/// </summary>
public class UIScratch:MonoBehaviour
{
	// 图1
	public Image m_sourceImage;

	// 图2
	public RawImage m_targetImage;

	// 是否刮完
	public bool m_scratchEnd;

	//画笔大小
	public int brushScale = 10;
	
	// 方便计算的可写纹理引用
	private Texture2D texRender;
	
	// 记录鼠标上一帧的位置，以便绘制鼠标移动的轨迹，避免鼠标移动过快出现线段而不是曲线
	private Vector2 m_lastPos = Vector2.zero;
	
	// 临时存储
	private Vector2 m_tempPos = Vector2.zero;
	
	// 临时存储
	private Color m_tempColor = Color.white;
	
	/// <summary>
	/// The four samples tested by ChechShow.
	/// </summary>
	private Color[] m_anchorsColor = new Color[4];

	private RectTransform mRectTransform;

	// GUI Camera，只初始化一次
	private Camera m_guiCamera;

	// 是否鼠标点击刮刮乐过
	private bool m_mouseDownKey;

	// 遮罩宽元格
	private int wcount;

	// 遮罩高格子数
	private int hcount;

	// 最后计算出的鼠标位置
	private Vector2 lastMovePos;
	
	private void Start()
	{
		StartCoroutine (MouseMoveCalc ());
	}

	// 刮完的消息是否已通知
	private bool m_endReported;

	/// <summary>
	/// Once finished, this reports to the script layer once and ignores input; clearing
	/// m_scratchEnd starts a new card.
	/// </summary>
	private void Update()
	{
		// 是否是刮完了
		if (m_scratchEnd) {
			if (!m_endReported) {
				m_endReported = true;
				CallMethond (m_scratchEnd);
			}
			return;
		}
		m_endReported = false;
		// 鼠标点击开始
		if(Input.GetMouseButtonDown(0))
		{
			// Completion is checked only on press and release, not while dragging.
			m_scratchEnd = ChechShow ();
			// 记录刮开的位置
			m_lastPos = ConvertSceneToUI (Input.mousePosition);
			m_mouseDownKey = true;
		}
		
		// 鼠标点击结束
		if(Input.GetMouseButtonUp(0))
		{
			m_mouseDownKey = false;
			m_scratchEnd = ChechShow ();
		}
		
		// 鼠标点击中
		if(m_mouseDownKey) 
		{
			OnMouseMove(Input.mousePosition);
		}
		callMethod_move ();
	}

	public void Reset()
	{
		mRectTransform = this.GetComponent<RectTransform> ();
		if (null == mRectTransform) 
		{
			Debug.LogError ("UIScrach mRectTransform is null");
			return;
		}
		m_guiCamera = ioo.guiCamera.GetComponent<Camera>();
		if (null == m_guiCamera) 
		{
			Debug.LogError ("UIScrach m_guiCamera is null");
			return;
		}
		
		if(null == m_sourceImage)
		{
			Debug.LogError("UIScrach  m_sourceImage is null");
			return;
		}
		
		if(null == m_targetImage)
		{
			Debug.LogError("UIScrach  m_targetImage is null");
			return;
		}
		
		if(null == m_targetImage.mainTexture)
		{
			Debug.LogError("UIScrach  m_targetImage.mainTexture is null");
			return;
		}
		
		// GetPixel and SetPixel need a readable texture; the cast gives null for other texture
		// types.
		texRender = m_targetImage.mainTexture as Texture2D;
		
		// Eighths of the texture size for GetAnchorColor: a 400x200 texture gives 50 and 25.
		wcount = texRender.width / 8;
		hcount = texRender.height / 8;
		
		// Every pixel starts opaque, so alpha 1 marks unscratched and alpha 0 scratched.
		for (int i = 0; i < texRender.width; ++i)
		{
			for (int j = 0; j < texRender.height; ++j)
			{
				m_tempColor = texRender.GetPixel(i, j);
				m_tempColor.a = 1;
				texRender.SetPixel(i, j, m_tempColor);
			}
		}
		
		texRender.Apply();

		m_targetImage.material.SetTexture ("_AlphaTex", m_sourceImage.material.GetTexture ("_AlphaTex"));

		m_targetImage.material.SetTexture("_MainTex", texRender);
		m_targetImage.material.SetTexture ("_RendTex", m_sourceImage.mainTexture);
	}
	
	private void OnMouseMove(Vector2 position)
	{
		if(position != lastMovePos)
		{
			lastMovePos = position;
		}
	}
	
	// 鼠标位置检测
	private IEnumerator  MouseMoveCalc()
	{
		while (true)
		{
			if (m_mouseDownKey)
			{
				// lastMovePos is a screen point refreshed by OnMouseMove in Update, turned here
				// into the rect's local space.
				m_tempPos = ConvertSceneToUI(lastMovePos);
				float dis = Vector2.Distance(m_lastPos, m_tempPos);
				
				float dy = (m_tempPos.y - m_lastPos.y) / dis;
				float dx = (m_tempPos.x - m_lastPos.x) / dis;
				// Steps one unit along the line: from (0,0) to (3,4), dis is 5, dx 0.6, dy 0.8,
				// and stamps fall at i = 0..4; when dis is 0 the loop does not run.
				for(int i = 0; i <dis;i ++)
				{
					Vector2 pos = new Vector2( m_lastPos.x + dx * i , m_lastPos.y + dy * i);
					// Local points are relative to the pivot; adding half the texture size maps
					// them to pixels, so on 400x200 local (0,0) becomes (200,100).
					Draw(new Vector2(pos.x + texRender.width / 2 , pos.y + texRender.height / 2));
				}
				
				m_lastPos = m_tempPos;
			}
			yield return new WaitForSeconds(0.07f);
		}
	}

	private Vector2 ConvertSceneToUI(Vector3 posi)
	{
		Vector2 localPos = Vector2.zero;
		 if (RectTransformUtility.ScreenPointToLocalPointInRectangle (mRectTransform, posi, m_guiCamera, out localPos))
		 {
			 return localPos;
		 }   
		 return Vector2.zero;
	}

	private void Draw(Vector2 Pos)
	{
		// Square stamp 2*brushScale pixels across: brushScale 10 around x = 100 covers columns 90
		// to 109.
		for (int i = (int)Pos.x  - brushScale; i < (int)Pos.x + brushScale; ++i ) 
		{
			for(int j = (int)Pos.y - brushScale; j < (int)Pos.y + brushScale; ++j)
			{
				m_tempColor = texRender.GetPixel(i,j);
				m_tempColor.a = 0;
				texRender.SetPixel(i,j,m_tempColor);
			}
		}
		
		texRender.Apply();

		m_targetImage.material.SetTexture("_MainTex", texRender);
	}

	private bool ChechShow()
	{
		GetAnchorColor ();
		for (int i = 0; i < m_anchorsColor.Length; ++i) 
		{
			// The card is finished only when none of the four anchors still has alpha exactly 1.
			if(m_anchorsColor[i].a == 1)
			{
				return false;
			}
		}
		return true;
	}

	private void GetAnchorColor()
	{
		// Anchors at 3/8 and 5/8 of width and height: with 50 and 25, (150,75), (250,75),
		// (150,125) and (250,125).
		m_anchorsColor [0] = texRender.GetPixel (wcount * 3, hcount * 3); 
		m_anchorsColor [1] = texRender.GetPixel (wcount * 5, hcount * 3); 
		m_anchorsColor [2] = texRender.GetPixel (wcount * 3, hcount * 5); 
		m_anchorsColor [3] = texRender.GetPixel (wcount * 5, hcount * 5); 
	}

	private void CallMethond(bool state)
	{
		LuaScriptMgr.Instance.CallLuaFunction("UIScratch.OnDrawEnd", state);
	}

	private void callMethod_move()
	{
		LuaScriptMgr.Instance.CallLuaFunction("UIScratch.OnMove", m_mouseDownKey, m_lastPos);
	}
}
