/*
 * Extension methods that give a NavMeshAgent a one-shot arrival callback, with per-agent state
 * kept in a static dictionary. RegisterStopCallback stores the callback, StartMove sets a
 * destination and arms it, and CheckNavMeshAgentStop, which callers must invoke repeatedly, fires
 * the callback once the agent arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class NavMeshAgentExpand {

	/// <summary>
	/// Entries stay until UnRegisterStopCallback is called, so each registered agent remains
	/// referenced here.
	/// </summary>
	private static Dictionary<NavMeshAgent, MoveStateData> mCallbacks = new Dictionary<NavMeshAgent, MoveStateData> ();

	public static void UnRegisterStopCallback(this NavMeshAgent iNavMeshAgent) {
		if (mCallbacks.ContainsKey (iNavMeshAgent)) {
			mCallbacks.Remove(iNavMeshAgent);
		}
	}
		
	/// <summary>
	/// Registering again replaces the earlier callback and disarms any move in progress.
	/// </summary>
	public static void RegisterStopCallback(this NavMeshAgent iNavMeshAgent, Action iCallback) {
		MoveStateData lMoveData = new NavMeshAgentExpand.MoveStateData ();
		lMoveData.stopCallback = iCallback;
		lMoveData.isMoving = false;
		if (mCallbacks.ContainsKey (iNavMeshAgent)) {
			mCallbacks[iNavMeshAgent] = lMoveData;
		}
		else {
			mCallbacks.Add(iNavMeshAgent, lMoveData);
		}
	}


	public static void CheckNavMeshAgentStop(this NavMeshAgent iNavMeshAgent) {
		if (!mCallbacks.ContainsKey (iNavMeshAgent)) {
			return;
		}
		MoveStateData lStateData = mCallbacks [iNavMeshAgent];
		if (!lStateData.isMoving) {
			return;
		}
		//判断距离

		if (!iNavMeshAgent.pathPending && iNavMeshAgent.remainingDistance <= iNavMeshAgent.stoppingDistance) {
			// Arrival requires pathPending to be false, because remainingDistance is not
			// meaningful while the path is still being computed. Clearing isMoving before the
			// callback keeps it from firing again until the next StartMove.
			lStateData.isMoving = false;
			if (lStateData.stopCallback != null) {
				lStateData.stopCallback();
			}

		}
	}

	/// <summary>
	/// The destination is set even for agents that were never registered; only registered agents
	/// are armed.
	/// </summary>
	public static void StartMove(this NavMeshAgent iNavMeshAgent, Vector3 iPosition) {
		iNavMeshAgent.SetDestination (iPosition);
		if (!mCallbacks.ContainsKey (iNavMeshAgent)) {
			return;
		}
		mCallbacks [iNavMeshAgent].isMoving = true;
		mCallbacks [iNavMeshAgent].target = iPosition;
	}



	private class MoveStateData {
		public Action stopCallback;

		public bool isMoving;

		public Vector3 target;

	}
}
