/*
 * Four per-account statistic records, each an AccountId string plus one to three long counters.
 * All four follow one pattern. The typed Equals compares every field by value. The object overload
 * first requires exactly the same runtime type. The hash is the sum of the field hashes, and
 * ToString lists the fields. None of the classes is sealed, so the GetType check in each object
 * overload means a derived instance is never equal to a base one through that path.
 */
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
#region 'using' directives from custom code
#endregion
// don't rename namespace, should match file path
namespace Evrino.MadDogs.Server.Api.Rest.Statistics
{
	/// <summary>
	/// Three long counters for one account: winners, total and raids.
	/// </summary>
	public class BattleStatisticsInfo : IEquatable<BattleStatisticsInfo>
	{
		public string AccountId { get; set; }
		
		public long WinnerCount { get; set; }
		
		public long TotalCount { get; set; }
		
		public long RaidCount { get; set; }

		public BattleStatisticsInfo()
		{ }

		public bool Equals(BattleStatisticsInfo other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
			(AccountId == other.AccountId || AccountId != null && AccountId.Equals(other.AccountId))
			&& Equals(TotalCount, other.TotalCount)
			&& Equals(RaidCount, other.RaidCount)
			&& Equals(WinnerCount, other.WinnerCount);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// An exact type match is required, so a subclass instance is rejected here even when
			// every field agrees.
			if (obj.GetType() != GetType()) return false;
			return Equals((BattleStatisticsInfo)obj);
		}

		public override int GetHashCode()
		{
			// e.g. null AccountId, TotalCount 3, RaidCount 1, WinnerCount 2 gives 0+3+1+2 = 6;
			// addition ignores order, so swapping values between counters keeps the hash while
			// Equals tells them apart.
			return (AccountId == null ? 0 : AccountId.GetHashCode()) + TotalCount.GetHashCode() + RaidCount.GetHashCode() + WinnerCount.GetHashCode();
		}

		public override string ToString()
		{
			// The last value, labelled CurrentCount, is WinnerCount.
			return "BattleStatisticsInfo" + ", AccountId: " + AccountId + ", TotalCount: " + TotalCount.ToString() + ", RaidCount: " + RaidCount.ToString()  + ", CurrentCount: " + WinnerCount.ToString();
		}
	}

	/// <summary>
	/// A single counter per account; ItemStatsResponse wraps it.
	/// </summary>
	public class ItemStatisticsInfo : IEquatable<ItemStatisticsInfo>
	{
		public string AccountId { get; set; }
		public long ItemCount { get; set; }

		public ItemStatisticsInfo()
		{ }

		public bool Equals(ItemStatisticsInfo other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// AccountId must match by ordinal value, with two nulls equal, and ItemCount must
			// match by value.
			return (AccountId == other.AccountId || AccountId != null && AccountId.Equals(other.AccountId))
				&& Equals(ItemCount, other.ItemCount);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ItemStatisticsInfo)obj);
		}

		public override int GetHashCode()
		{
			// e.g. a null AccountId with ItemCount 4 hashes to 0+4 = 4.
			return (AccountId == null ? 0 : AccountId.GetHashCode()) + ItemCount.GetHashCode();
		}

		public override string ToString()
		{
			return "ItemStatisticsInfo" + ", AccountId: " + AccountId + ", ItemCount: " + ItemCount.ToString();
		}
	}

	/// <summary>
	/// Three long counters for one account: CurrentCount, CraftCount and BayCount.
	/// </summary>
	public class MoneyStatisticsInfo : IEquatable<MoneyStatisticsInfo>
	{
		public string AccountId { get; set; }
		
		public long CurrentCount { get; set; }
		
		public long CraftCount { get; set; }
		
		public long BayCount { get; set; }

		public MoneyStatisticsInfo()
		{ }

		public bool Equals(MoneyStatisticsInfo other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
			(AccountId == other.AccountId || AccountId != null && AccountId.Equals(other.AccountId))
			&& Equals(CraftCount, other.CraftCount)
			&& Equals(BayCount, other.BayCount)
			&& Equals(CurrentCount, other.CurrentCount);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((MoneyStatisticsInfo)obj);
		}

		public override int GetHashCode()
		{
			// Sum of the four field hashes; counts 1, 2, 3 and 3, 2, 1 spread over the counters
			// give the same hash.
			return (AccountId == null ? 0 : AccountId.GetHashCode()) + CraftCount.GetHashCode() + BayCount.GetHashCode() + CurrentCount.GetHashCode();
		}

		public override string ToString()
		{
			return "MoneyStatisticsInfo" + ", AccountId: " + AccountId + ", CraftCount: " + CraftCount.ToString() + ", BayCount: " + BayCount.ToString()  + ", CurrentCount: " + CurrentCount.ToString();
		}
	}
	
	/// <summary>
	/// Two counters per account; WeaponPartsStatsResponse wraps it.
	/// </summary>
	public class WeaponPartsStatisticsInfo : IEquatable<WeaponPartsStatisticsInfo>
	{
		public string AccountId { get; set; }
		
		public long CurrentCount { get; set; }
		
		public long CraftCount { get; set; }

		public WeaponPartsStatisticsInfo()
		{ }

		public bool Equals(WeaponPartsStatisticsInfo other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
			(AccountId == other.AccountId || AccountId != null && AccountId.Equals(other.AccountId))
			&& Equals(CurrentCount, other.CurrentCount)
			&& Equals(CraftCount, other.CraftCount);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((WeaponPartsStatisticsInfo)obj);
		}

		public override int GetHashCode()
		{
			// e.g. null AccountId, CurrentCount 2 and CraftCount 5 hash to 7.
			return (AccountId == null ? 0 : AccountId.GetHashCode()) + CurrentCount.GetHashCode() + CraftCount.GetHashCode();
		}

		public override string ToString()
		{
			return "WeaponPartsStatisticsInfo" + ", AccountId: " + AccountId + ", CurrentCount: " + CurrentCount.ToString()  + ", CraftCount: " + CraftCount.ToString();
		}
	}
}
