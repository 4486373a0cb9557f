/*
 * Base for trigger components: subclasses call Trigger to raise SpriteTrigger, which SpriteRoot
 * subscribes to in Awake.
 */
using UnityEngine;
using System;

public abstract class SpriteTriggerEventBase : MonoBehaviour
{
	public event Action SpriteTrigger;
	
	public virtual  void SingletonInit(SpriteMove smb) { }
	public virtual void Init() { }

	protected void Trigger()
	{
		SpriteTrigger();
	}
}
