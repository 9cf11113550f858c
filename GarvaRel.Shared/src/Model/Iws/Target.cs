/*
 * Defines a named target whose equality rests on Id alone, plus the abstract shape it fills, which
 * lets Targeting hold targets without knowing their concrete type.
 */
using System;
using System.Collections.Generic;

namespace GarvaRel.Shared.Model.Iws
{
	public class Target : AnonymousTarget
	{
		public override string Name { get; }
		public override string CommonName { get; }
		public string Id { get; }
		public string Path { get; set; }
		public override string Type { get; set; }
		public override List<string> ValueCommonNames { get; internal set; }

		public Target(string id, string name, string commonName, string type)
		{
			Id = id;
			Name = name;
			CommonName = commonName;
			Type = type;
		}

		/// <summary>
		/// Equal only to an object of exactly type Target, not a subclass, with the same Id; names
		/// and Type are ignored, so two instances with the same Id count as one in a HashSet.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj)) return true;

			if (obj.GetType() != typeof(Target))
				return false;

			var item = (Target)obj;
			return Id == item.Id;
		}

		/// <summary>
		/// A null Id hashes to 0, consistent with Equals treating two null Ids as equal.
		/// </summary>
		public override int GetHashCode()
		{
			if (Id == null) return 0;
			return Id.GetHashCode();
		}
	}

	public abstract class AnonymousTarget
	{
		public abstract string Name { get; }
		public abstract string CommonName { get; }
		public abstract string Type { get; set; }
		public abstract List<string> ValueCommonNames { get; internal set; }
	}
}
