/*
 * Sequencer events that act once when fired on a timeline. They pause, stop, or stop and jump
 * another sequencer, send a Unity message to a GameObject, or spawn a prefab. Every ProcessEvent
 * body is empty, so all the work happens in FireEvent. A missing target is logged rather than
 * thrown.
 */
using UnityEngine;

namespace WellFired
{
	[USequencerEvent("Sequence/Pause uSequence")]
	[USequencerFriendlyName("Pause uSequence")]
	[USequencerEventHideDuration]
	public class USPauseSequenceEvent : USEventBase
	{
		public USSequencer sequence;
		public override void FireEvent()
		{
			if(!sequence)
			{
				Debug.LogWarning("No sequence for USPauseSequenceEvent : "+name, this);
			}

			if(sequence)
			{
				sequence.Pause();
			}
		}

		public override void ProcessEvent(float deltaTime)
		{

		}
	}

	[USequencerEvent("Sequence/Stop uSequence")]
	[USequencerFriendlyName("stop uSequence")]
	[USequencerEventHideDuration]
	public class USStopSequenceEvent : USEventBase
	{
		public USSequencer sequence;

		public override void FireEvent()
		{
			if(!sequence)
			{
				Debug.LogWarning("No sequence for USstopSequenceEvent : "+name, this);
			}

			if(sequence)
			{
				sequence.Stop();
			}
		}

		public override void ProcessEvent(float deltaTime)
		{

		}
	}

	[USequencerEvent("Sequence/Stop And Skip")]
	[USequencerFriendlyName("Stop and Skip sequencer")]
	[USequencerEventHideDuration]
	public class USStopAndSkipToTimeSequenceEvent : USEventBase
	{
		[SerializeField]
		private USSequencer sequence;

		[SerializeField]
		private float timeToSkipTo = 0f;

		public override void FireEvent()
		{
			if(!sequence)
			{
				Debug.LogWarning("No sequence for USstopSequenceEvent : "+name, this);
			}

			if(sequence)
			{
				// The target is stopped first, then moved to timeToSkipTo. An update with a zero
				// time step is then run at that position.
				sequence.Stop();
				sequence.SkipTimelineTo(timeToSkipTo);
				sequence.UpdateSequencer(0.0f);
			}
		}

		public override void ProcessEvent(float deltaTime)
		{

		}
	}

	[USequencerEvent("Signal/Send Message")]
	[USequencerFriendlyName("Send Message")]
	[USequencerEventHideDuration]
	public class USSendMessageEvent : USEventBase
	{
		public GameObject receiver;

		public string action = "OnSignal";

		public override void FireEvent()
		{
			// Messages are sent only in play mode. Outside it the event does nothing and logs
			// nothing.
			if(!Application.isPlaying)
			{
				return;
			}
		
			if(receiver)
			{
				// Unity calls the method named by action on the receiver's components. The default
				// name is OnSignal.
				receiver.SendMessage(action);
			}
			else
			{
				UnityEngine.Debug.LogWarning(string.Format(
					"No receiver of signal \"{0}\" on object {1} ({2})", 
					action, 
					name, 
					GetType().Name), 
				     this);
			}
		}

		public override void ProcessEvent(float deltaTime)
		{

		}
	}
	
	[USequencerEvent("Spawn/Spawn Prefab")]
	[USequencerFriendlyName("Spawn Prefab")]
	[USequencerEventHideDuration]
	public class USSpawnPrefabEvent : USEventBase
	{
		public GameObject spawnPrefab;
		public Transform spawnTransform;

		public override void FireEvent()
		{
			if(!spawnPrefab)
			{
				Debug.Log("Attempting to spawn a prefab, but you haven't given a prefab to the event from USSpawnPrefabEvent::FireEvent");
				return;
			}
			
			// Without a spawn transform, the prefab appears at the world origin with no rotation.
			if(spawnTransform)
			{
				Instantiate(spawnPrefab , spawnTransform.position , spawnTransform.rotation);
			}
			else
			{
				Instantiate(spawnPrefab , Vector3.zero , Quaternion.identity);
			}
		}

		public override void ProcessEvent(float deltaTime)
		{

		}
	}
}
