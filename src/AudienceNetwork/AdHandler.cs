/*
 * Queues actions from any thread and runs them on Unity's main thread: executeOnMainThread adds to
 * the shared static queue under a lock, and Update empties that queue each frame while holding the
 * same lock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AudienceNetwork
{
	public class AdHandler : MonoBehaviour
	{
		private static readonly Queue<Action> executeOnMainThreadQueue = new Queue<Action>();

		public void executeOnMainThread( Action action )
		{
			lock( executeOnMainThreadQueue )
			{
				executeOnMainThreadQueue.Enqueue( action );
			}
		}

		private void Update()
		{
			lock( executeOnMainThreadQueue )
			{
				while( executeOnMainThreadQueue.Count > 0 )
				{
					executeOnMainThreadQueue.Dequeue()();
				}
			}
		}

		// Call this method when removing Ad from the game, to free
		// memory
		public void removeFromParent()
		{
			Destroy(this);
		}
	}
}
