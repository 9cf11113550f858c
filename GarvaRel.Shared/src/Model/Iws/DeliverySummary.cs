/*
 * Holds delivery counts; Responded is computed on each read instead of being stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarvaRel.Shared.Model.Iws
{
	public class DeliverySummary
	{
		public List<ResponseCount> ResponseCounts { get; set; }
		public int Targeted { get; set; }
		public int Sent { get; set; }
		public int Acknowledged { get; set; }
		public int NoResponse { get; set; }
		/// <summary>
		/// Sums every ResponseCount's Count, so counts of 3 and 5 give 8; when ResponseCounts is
		/// null or empty it falls back to Acknowledged.
		/// </summary>
		public int Responded
		{
			get
			{
				if (ResponseCounts == null || ResponseCounts.Count == 0)
					return Acknowledged;
				return ResponseCounts.Sum(x => x.Count);
			}
		}
	}
}
