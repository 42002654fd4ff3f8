/*
 * Decides whether a warehouse record whose type is still 0 can be given type 1, by checking which
 * catalogs list its id among their confirmed ids. Decide returns an immutable
 * WarehouseIdentityVerdict: either Resolve with type 1 and a catalog name, or one shared
 * LeaveAlone verdict. A match in the main catalog wins outright. Otherwise exactly one matching
 * catalog is needed, and two or more leave the record alone. WarehouseRef is a separate value key
 * whose equality and hash both ignore the case of TypeName.
 */
namespace calbetro.SharedCode.Magazyny
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Equality and hash agree because both use TypeId, MagazynId and TypeName with ordinal
	/// case-insensitive matching, so refs named "Main" and "MAIN" act as one key in a set or
	/// dictionary.
	/// </summary>
	public sealed class WarehouseRef : IEquatable<WarehouseRef>
	{
		public WarehouseRef(byte typeId, string typeName, int magazynId)
		{
			TypeId = typeId;
			// A null name is stored as empty, so it equals an empty name.
			TypeName = typeName ?? string.Empty;
			MagazynId = magazynId;
		}

		public byte TypeId { get; private set; }
		public string TypeName { get; private set; }
		public int MagazynId { get; private set; }

		public bool Equals(WarehouseRef other)
		{
			if (other == null) { return false; }
			return TypeId == other.TypeId
				&& MagazynId == other.MagazynId
				&& string.Equals(TypeName, other.TypeName, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as WarehouseRef);
		}

		public override int GetHashCode()
		{
			int hash = TypeId.GetHashCode();
			hash = (hash * 397) ^ MagazynId.GetHashCode();
			return (hash * 397) ^ (TypeName == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(TypeName));
		}

		public override string ToString()
		{
			return string.Format("{0}/{1}/{2}", TypeId, TypeName, MagazynId);
		}
	}

	public sealed class WarehouseIdentityVerdict
	{
		public WarehouseIdentityVerdict(WarehouseIdentityAction action, byte typeId, string typeName)
		{
			Action = action;
			TypeId = typeId;
			TypeName = typeName ?? string.Empty;
		}

		public WarehouseIdentityAction Action { get; private set; }
		/// <summary>Meaningful only when <see cref="Action"/> is <see cref="WarehouseIdentityAction.Resolve"/>; zero otherwise.</summary>
		public byte TypeId { get; private set; }
		/// <summary>Meaningful only when <see cref="Action"/> is <see cref="WarehouseIdentityAction.Resolve"/>; empty otherwise.</summary>
		public string TypeName { get; private set; }
	}

	public static class WarehouseIdentity
	{
		public static bool CountsForStock(byte typeId)
		{
			return typeId == 1;
		}

		/// <summary>
		/// Every leave-alone result reuses this instance, which works because the verdict's setters
		/// are private.
		/// </summary>
		private static readonly WarehouseIdentityVerdict LeaveAloneVerdict =
			new WarehouseIdentityVerdict(WarehouseIdentityAction.LeaveAlone, 0, string.Empty);
		public static WarehouseIdentityVerdict Decide(
			byte currentTypeId,
			int magazynId,
			string mainCatalog,
			IDictionary<string, HashSet<int>> confirmedIdsByCatalog)
		{
			// Records that already have a type are never reassigned.
			if (currentTypeId != 0) { return LeaveAloneVerdict; }
			if (magazynId < 0) { return LeaveAloneVerdict; }
			if (confirmedIdsByCatalog == null || confirmedIdsByCatalog.Count == 0) { return LeaveAloneVerdict; }

			bool matchedMainCatalog = false;
			string matchedNonMainCatalog = null;
			bool distinctCatalogMatch = false;

			foreach (KeyValuePair<string, HashSet<int>> entry in confirmedIdsByCatalog)
			{
				if (entry.Value == null || !entry.Value.Contains(magazynId)) { continue; }
				// With a null or empty mainCatalog no entry counts as main, so only the
				// single-catalog rule can resolve.
				if (!string.IsNullOrEmpty(mainCatalog) && string.Equals(entry.Key, mainCatalog, StringComparison.OrdinalIgnoreCase))
				{
					matchedMainCatalog = true;
				}
				else if (matchedNonMainCatalog != null)
				{
					distinctCatalogMatch = true;
				}
				else
				{
					matchedNonMainCatalog = entry.Key;
				}
			}

			// Example: with main "A" and sets {A:{5}, B:{5}}, id 5 resolves to "A" even though B
			// also matches. The name returned is the mainCatalog argument, not the key's spelling.
			if (matchedMainCatalog) { return new WarehouseIdentityVerdict(WarehouseIdentityAction.Resolve, 1, mainCatalog); }
			// Example: with main "A" and sets {B:{5}, C:{5}}, id 5 is left alone because the match
			// is ambiguous.
			if (distinctCatalogMatch || matchedNonMainCatalog == null) { return LeaveAloneVerdict; }
			return new WarehouseIdentityVerdict(WarehouseIdentityAction.Resolve, 1, matchedNonMainCatalog);
		}
	}
}
