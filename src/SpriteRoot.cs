/*
 * Controls a pooled effect instance: places it in the world or in UI, wires up its optional mover,
 * trigger and destroy components, and returns it to the pool. Awake caches these components
 * according to flags set on the prefab. InitWithBody resolves mount points on bodies and passes
 * them to InitForCommon, which picks the start and end positions and parents the effect according
 * to HType. InitForUI attaches the effect under a UI parent. hasDestroy guards the life cycle:
 * Destroy recycles the effect through LifeOver and notifies Lua, and ForceDestroy recycles and
 * destroys it.
 */
using TalnoRa.Cheaper;
using System;
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	/// <summary>
	/// Marker position: InitForCommon ends the effect when the end position equals it, and for
	/// moving effects also when the start position equals it.
	/// </summary>
	public static Vector3 UnusefulPos = new Vector3(999, 999, 999);

	const int TransParentRenderQueueValue = 3000;
	static float cameraFit = 1;

	static Transform pubParent=null;
	public bool OnDisableDestroy=true;
	[HideInInspector]
	public bool IsUIEffect;

	public Pos_Type StartType = Pos_Type.None;
	public Pos_Type EndType = Pos_Type.None;


	public bool ExistsMove;
	public SpriteTriggerEventType TriggerEventType;
	public SpriteDestroyType DestroyType;

	public bool HasInitDir;
	public HangType HType;
	public bool ExchangeStartAndEnd;

	Pos_Type defaultEndType = Pos_Type.None;//默认的机位配置

	bool hasDestroy = true; //有点奇怪的默认值,该特效创建好,但还没有放到场景上,如果突然请求清除(因为是异步任务) 需要正确的处理
	SpriteMove moveBase;
	SpriteTriggerEventBase spriteTriggerEvent;
	SpriteDestroyBase spriteDestroy;

	bool startIsSceneStaticPos;
	bool endIsSceneStaticPos;
	int spriteKey = -1;

	void Awake()
	{
		if (ExistsMove)
		{
			moveBase = GetComponent<SpriteMove>();
		}

		if (ExistsTrigger())
		{
			// When TriggerEventType is not None, the prefab must carry a trigger component;
			// moveBase is null here when ExistsMove is false.
			spriteTriggerEvent = GetComponent<SpriteTriggerEventBase>();
			spriteTriggerEvent.SpriteTrigger += TriggerEffect;
			spriteTriggerEvent.SingletonInit(moveBase);
		}

		//不管有没有移动.都需要 prefab挂一个默认的组件吧,不挂会有容错
		spriteDestroy = GetComponent<SpriteDestroyBase>();
		// Destroy is the callback the destroy component uses to end this effect.
		spriteDestroy.SingletonInit(Destroy, moveBase, spriteTriggerEvent);

		if (HType == HangType.OnlyPosition)
		{
			// fp is fetched only for OnlyPosition, and the last branch of InitForCommon uses it.
			fp = GetComponent<FollowParent>();
			fp.SingletonInit(Destroy);
		}
		psc = GetComponent<ParticleSizeControl>();
		tc = GetComponent<TrailControl>();
		startIsSceneStaticPos = IsSceneStaticPos(StartType);
		endIsSceneStaticPos = IsSceneStaticPos(EndType);

		// Saves the prefab's EndType so that LifeOver can undo SetEndTypeEnemyCenter or
		// SetEndTypeOurCenter before the instance is reused.
		defaultEndType = EndType;
	}

	public void SetIgnoreBattleMask()
	{
		//先不处理遮罩
		ParticleSystemRenderer[] piparray = transform.GetComponentsInChildren<ParticleSystemRenderer>();
		foreach (var item in piparray)
		{
			// If the shared material's name lacks "Instance", it is cloned through .material so
			// that only this renderer changes; otherwise it is edited in place. The queue 3002
			// sits just above the transparent queue 3000.
			if (item.sharedMaterial.name.IndexOf("Instance") < 0)
			{
				item.material.renderQueue = TransParentRenderQueueValue + 2;
			}
			else
			{
				item.sharedMaterial.renderQueue = TransParentRenderQueueValue + 2;
			}
		}
	}
	
	public void EnableMaskByBattleMask()
	{
	}

	public void SetEndTypeEnemyCenter()
	{
		// Swaps only between the two center types; any other end type is left as it is.
		if (EndType==Pos_Type.OurCenter)
		{
			EndType = Pos_Type.EnemyCenter;
		}
	}

	public void SetEndTypeOurCenter()
	{
		if (EndType == Pos_Type.EnemyCenter)
		{
			EndType = Pos_Type.OurCenter;
		}
	}
	
	public void InitForUI(int spriteKey,Transform parent, int sortingOrder, int localEulerZ)
	{
		// hasDestroy is cleared first so that the destroy paths below and later ones still act,
		// and a null parent or a non-UI effect ends the effect at once.
		this.hasDestroy = false;
		this.spriteKey = spriteKey;
		if (parent==null)
		{
			ForceDestroy();
			return;
		}
		if (!IsUIEffect)
		{
			Debugger.LogError("不是UI特效调用了播放UI特效的方法！！！！"+gameObject.name);
			ForceDestroy();
			return;
		}
		// SetParent with false keeps the local values, which are then reset to a zero offset, unit
		// scale and the requested Z rotation.
		transform.SetParent(parent, false);
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		transform.localEulerAngles = new Vector3(0, 0, localEulerZ);
		SetSortingOrder(sortingOrder);
		if (ExistsTrigger())
		{
			spriteTriggerEvent.Init();
		}
		spriteDestroy.Init();
	}

	public void InitWithBody(int spriteKey,Body startBody, Vector3 startPos, Body endBody, Vector3 endPos,bool referEnemySide)
	{		
		this.spriteKey = spriteKey; // so that a broken mount's ForceDestroy tells Lua
		Transform startUnit = null;
		// Static scene points need no body. Other types are resolved to a mount, and a missing
		// mount destroys the effect.
		if (StartType != Pos_Type.None && startBody != null)
		{
			if (!startIsSceneStaticPos)
			{
				//尽量不使用带缓存消息的GetComponent
				startUnit = startBody.GetMount(StartType);
				if (startUnit == null)
				{
					Debug.LogErrorFormat("Body上的引用关系断了,单位{0},位置{1}", startBody.transform.parent.name, StartType);
					ForceDestroy();
					return;
				}
			}
		}

		Transform endUnit = null;
		if (EndType != Pos_Type.None && endBody != null)
		{
			if (!endIsSceneStaticPos)
			{
				endUnit = endBody.GetMount(EndType);
				if (endUnit == null)
				{
					Debug.LogErrorFormat("Body上的引用关系断了,单位{0},位置{1}", endBody.transform.parent.name, EndType);
					ForceDestroy();
					return;
				}
			}
		}
		
		InitForCommon(spriteKey, startUnit, startPos, endUnit, endPos, referEnemySide);
	}

	//没有动态引用生命周期的特效调用此方法   骑兵局要转向,弓箭局转向
	public void InitForCommon(int spriteKey,
		Transform startUnit, Vector3 startPos,
		Transform endUnit, Vector3 endPos,
		bool referEnemySide)
	{
		this.hasDestroy = false;
		this.spriteKey = spriteKey;
		if (pubParent == null)
		{
			// A single shared root is created lazily and survives scene loads, so free and
			// followed effects live under it.
			pubParent = new GameObject("SpriteParent").transform;
			DontDestroyOnLoad(pubParent.gameObject);
		}

		// Precedence for each end: a static scene point overrides the passed position, then the
		// unit's current position, and otherwise the passed position is used.
		if (startIsSceneStaticPos)
		{
			//设置的静态场景点
			startPos = SceneStaticPoint.GetCenter(StartType, referEnemySide);
		}else if (startUnit!=null)
		{
			startPos= startUnit.position;
		}

		if (endIsSceneStaticPos)
		{
			endPos = SceneStaticPoint.GetCenter(EndType, referEnemySide);
		}else if (endUnit!=null)
		{
			endPos = endUnit.position;
		}

		// The swap comes after resolution, so it also swaps which unit the HType branches below
		// attach to or follow.
		if (ExchangeStartAndEnd)
		{
			Transform tempUnit;
			Vector3 tempPost;

			tempUnit = startUnit;
			startUnit = endUnit;
			endUnit = tempUnit;

			tempPost = startPos;
			startPos = endPos;
			endPos = tempPost;
		}
		
		// Free effects sit under the shared root and either move from start to end or appear at
		// end, facing back on the enemy side when HasInitDir is set.
		if (HType == HangType.FreeOperation)
		{
			if (endPos == UnusefulPos)
			{
				ForceDestroy();
				return; //如果终点不能用,那么这个特效无论如何都不能播,为什么起点不能用呢  可能起点不能用,但终点是位置
			}
			transform.SetParent(pubParent, false);

			if (ExistsMove)
			{
				if (startPos == UnusefulPos)
				{
					ForceDestroy();
					return;
				}
				moveBase.Init(startPos, endPos);
				//提供给移动执行类,暂无其他功能
			}
			else
			{
				transform.position = endPos;
				if (HasInitDir)
				{
					transform.forward = referEnemySide ? Vector3.back : Vector3.forward;
				}
			}

		}
		else  if(HType == HangType.PositionAndRotation)
		{
			if (endUnit==null)
			{
				ForceDestroy();
				return;
			}
			// Parenting to endUnit makes the effect follow that unit's position and rotation; the
			// size fitting runs only when the component exists.
			transform.SetParent(endUnit, false);
			if (psc != null)
				psc.FitSize();
		}
		else
		{
			if (endUnit == null)
			{
				ForceDestroy();
				return;
			}
			// The effect stays under the shared root while FollowParent tracks endUnit's position.
			transform.SetParent(pubParent, false);

			fp.Parent = endUnit;
			fp.Follow();
		}

		if (tc != null)
			tc.CancelTrail();
		if (ExistsTrigger())
		{
			spriteTriggerEvent.Init();
		}
		spriteDestroy.Init();

	}
	int lastSortingOrder = -1;
	/// <summary>
	/// 使用效率更高的方法处理这些渐进特效. 
	/// </summary>
	public void SetSortingOrder(int order)
	{
		// Skips the work when the order is unchanged; lastSortingOrder starts at -1, so the first
		// call with any other order applies it.
		if (lastSortingOrder!=order)
		{
			lastSortingOrder = order;
			InitRenderCache();
			for (int i = 0; i < allRenderers.Length; i++)
			{
				Renderer item = allRenderers[i];
				item.sortingOrder = order;
			}
		}
	}

	Renderer[] allRenderers;
	void InitRenderCache()
	{
		// The renderer list is cached on first use, so renderers added later are not included.
		if (allRenderers == null)
		{
			allRenderers = GetComponentsInChildren<Renderer>();
		}
	}

	SpriteDirControl sdc;
	public void SetDesPos(Vector3 desPos)
	{
		CheckAddSpriteDirControl();
		sdc.SetDesPos(desPos);
	}

	public void SetDesTransform(Transform desTransform)
	{
		CheckAddSpriteDirControl();
		sdc.SetDesTransform(desTransform);
	}

	private void CheckAddSpriteDirControl()
	{
		if (sdc == null)
			sdc = gameObject.AddComponent<SpriteDirControl>();
		// The component is added once and re-enabled on each later use.
		sdc.enabled = true;
	}

	public void RefreshPosAndResetDestroyTime(Vector3 pos)
	{
		transform.position = pos;
		// Besides moving the effect, this restarts the destroy component's timing through its
		// Init.
		spriteDestroy.Init();
	}

	public void LifeOver()
	{
		// This guard means LifeOver runs once per use; Destroy and OnDisable also check
		// hasDestroy.
		if (hasDestroy)
		{
			return;
		}

		EndType = defaultEndType;
		hasDestroy = true;
		if (sdc != null) sdc.enabled = false; // the turn is one use's: SetDesPos/SetDesTransform turn it on again

		//恢复渐进数据
		if (!IsUIEffect)
		{
			// UI effects keep their order; world effects reset to 0 so that a pooled reuse starts
			// from the default.
			SetSortingOrder(0);
		}

		CheaperPoolManager.Instance.Recycle(gameObject);
	}
	
	ParticleSizeControl psc;//缩放大小的控制
	FollowParent fp;
	TrailControl tc;
	
	bool ExistsTrigger()
	{
		return TriggerEventType != SpriteTriggerEventType.None;
	}

	void TriggerEffect()
	{
		// Keys of 0 or less, such as the -1 that UIAnimationPlayEffect passes, never reach Lua.
		if (spriteKey>0)
		{
			LuaScriptMgr.Instance.CallLuaFunction("SpriteAgent.SpriteTrigger", spriteKey);
		}
	}

	void Destroy()
	{
		if (hasDestroy)
			return;

		LifeOver();
		DestroyLuaSprite();
	}

	void ForceDestroy()
	{
		hasDestroy = true; // the pool's destroy disables the object, and OnDisable must not recycle it again
		DestroyLuaSprite();
		CheaperPoolManager.Instance.RecycleAndDestroy(gameObject);
	}

	/// <summary>
	/// 考虑切换战斗的时候自动移除渐进图/戏泡/气泡
	/// </summary>
	void OnDisable()
	{
		// Disabling a live effect force-destroys it, unless OnDisableDestroy has been cleared.
		if (!hasDestroy && OnDisableDestroy)
		{
			ForceDestroy();
		}
	}

	void DestroyLuaSprite()
	{
		if (spriteKey>0)
		{
			if (LuaScriptMgr.Instance!=null)
			{
				LuaScriptMgr.Instance.CallLuaFunction("SpriteAgent.SpriteDestroy", spriteKey);
			}
			// The key is reset so that Lua is told at most once.
			spriteKey = -1;
		}
	}

	//检测是否是静态的场景点
	private static bool IsSceneStaticPos(Pos_Type pt)
	{
		// Relies on the enum order: every value below BellPoint counts as a static scene point.
		return pt < Pos_Type.BellPoint; //只考虑前面4个有配置中心,如果是自身节点.就不是了
	}
}
