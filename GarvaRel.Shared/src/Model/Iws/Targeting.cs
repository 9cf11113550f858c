/*
 * Tracks which targets are targeted or blocked, keeping each target in at most one of two sets;
 * membership uses the targets' own Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;

namespace GarvaRel.Shared.Model.Iws
{
	public class Targeting
	{
		private readonly HashSet<AnonymousTarget> blocked;
		private readonly HashSet<AnonymousTarget> targeted;

		public int TargetedCount => targeted.Count;
		public int BlockedCount => blocked.Count;
		public int Count => TargetedCount + BlockedCount;

		public Targeting()
		{
			targeted = new HashSet<AnonymousTarget>();
			blocked = new HashSet<AnonymousTarget>();
		}

		public TargetState GetState(AnonymousTarget target)
		{
			if (targeted.Contains(target)) return TargetState.Targeted;
			if (blocked.Contains(target)) return TargetState.Blocked;
			return TargetState.None;
		}

		/// <summary>
		/// Removing the target from both sets first lets it move between states; any state other
		/// than Blocked or Targeted leaves it in neither set.
		/// </summary>
		public void SetState(AnonymousTarget target, TargetState state)
		{
			blocked.Remove(target);
			targeted.Remove(target);

			if (state == TargetState.Blocked)
			{
				blocked.Add(target);
			}
			else if (state == TargetState.Targeted)
			{
				targeted.Add(target);
			}
		}

		/// <summary>
		/// Returns a new list with targeted entries before blocked ones; order within each group
		/// follows the HashSet.
		/// </summary>
		public List<AnonymousTarget> GetTargets()
		{
			var list = new List<AnonymousTarget>(targeted);
			list.AddRange(blocked);
			return list;
		}
	}
}
