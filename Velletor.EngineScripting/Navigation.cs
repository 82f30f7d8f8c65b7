/*
 * Navigation queries for the current script world, plus movement control for individual agent
 * entities, all forwarded to native calls. Queries run first and separate getters then read their
 * results for the same world, so the path points, query point and normal must be read right after
 * the call that produced them.
 */
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting
{
	public static class Navigation
	{
		/// <summary>
		/// Read on every access, so each call targets whichever world is current at that moment.
		/// </summary>
		private static ulong ActiveWorldId => ScriptInternals.CurrentWorldId;
		public static bool IsReady => NativeApi.NavIsReady(ActiveWorldId);

		public static NavPathStatus FindPath(Vector3 start, Vector3 end, List<Vector3> points) {
			// The caller's list is reused and emptied first, so old points never survive, even
			// when pathfinding fails.
			points.Clear();
			int count = NativeApi.NavFindPath(ActiveWorldId, start, end);
			for (int i = 0; i < count; ++i)
				points.Add(NativeApi.NavGetPathPoint(ActiveWorldId, (uint)i));

			// A zero point count reports Failed without asking native code for a status.
			return count > 0 
				? (NavPathStatus)NativeApi.NavGetPathStatus(ActiveWorldId) 
				: NavPathStatus.Failed;
		}

		public static bool FindNearestPoint(Vector3 point, float searchRadius, out Vector3 nearest) {
			bool found = NativeApi.NavFindNearestPoint(ActiveWorldId, point, searchRadius);
			// On a miss, nearest is the input point unchanged, not a projected position.
			nearest = found ? NativeApi.NavGetQueryPoint(ActiveWorldId) : point;
			return found;
		}

		public static bool Raycast(Vector3 start, Vector3 end, out Vector3 hitPoint, out Vector3 hitNormal) {
			bool hit = NativeApi.NavRaycast(ActiveWorldId, start, end);
			hitPoint = NativeApi.NavGetQueryPoint(ActiveWorldId);
			hitNormal = NativeApi.NavGetQueryNormal(ActiveWorldId);
			return hit;
		}
	}

	public static class NavAgent
	{
		/// <summary>
		/// Agent calls use the entity's own world, not the current script world.
		/// </summary>
		public static bool SetDestination(Entity entity, Vector3 destination) =>
			NativeApi.NavAgentSetDestination(entity.WorldId, entity.Id, destination);
		public static bool Stop(Entity entity) =>
			NativeApi.NavAgentStop(entity.WorldId, entity.Id);
		public static NavAgentStatus GetStatus(Entity entity) =>
			(NavAgentStatus)NativeApi.NavAgentGetStatus(entity.WorldId, entity.Id);
		public static Vector3 GetVelocity(Entity entity) =>
			NativeApi.NavAgentGetVelocity(entity.WorldId, entity.Id);
	}
}
