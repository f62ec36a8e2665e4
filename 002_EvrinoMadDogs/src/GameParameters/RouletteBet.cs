using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class RouletteBet : Document, IEquatable<RouletteBet>, IComparable, IComparable<RouletteBet>
	{
		private readonly int hashCode;

		private readonly string _id;

		private readonly ItemWithQuantity _cost;

		private readonly ReadOnlyList<CaseDropSlot> _sectors;

		private readonly ReadOnlyList<FixedReward> _fixedRewards;

		private Dictionary<int, FixedReward> spinRewards;

		/// <summary>
		/// Gets look up dictionary for field: FixedRewards
		/// </summary>
		public Dictionary<int, FixedReward> SpinRewards
		{
			get
			{
				return spinRewards ?? (spinRewards = FixedRewards?.ToDictionary((FixedReward key) => key.Number, (FixedReward value) => value) ?? new Dictionary<int, FixedReward>());
			}
		}

		/// <summary>
		/// Gets identifier of the bet
		/// </summary>
		public string Id
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Gets bet cost
		/// </summary>
		public ItemWithQuantity Cost
		{
			get
			{
				return _cost;
			}
		}

		/// <summary>
		/// Gets possible rewards.
		/// </summary>
		public ReadOnlyList<CaseDropSlot> Sectors
		{
			get
			{
				return _sectors;
			}
		}

		/// <summary>
		/// Gets rewards that will be issued under certain conditions
		/// </summary>
		public ReadOnlyList<FixedReward> FixedRewards
		{
			get
			{
				return _fixedRewards;
			}
		}

		/// <summary>
		/// Creates new instance of <see cref="RouletteBet" /> type.
		/// </summary>
		/// <param name="id">Identifier of the bet.</param>
		/// <param name="cost">Bet cost.</param>
		/// <param name="sectors">Possible rewards.</param>
		/// <param name="fixedRewards">Rewards that will be issued under certain conditions.</param>
		public RouletteBet(string id, ItemWithQuantity cost, ReadOnlyList<CaseDropSlot> sectors, ReadOnlyList<FixedReward> fixedRewards)
		{
			_id = id;
			_cost = cost;
			_sectors = sectors;
			Document.EmptyIfNull(ref _sectors);
			_fixedRewards = fixedRewards;
			Document.EmptyIfNull(ref _fixedRewards);
			hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
			{
				throw new ArgumentNullException("gameData");
			}
			if (languageId == null)
			{
				throw new ArgumentNullException("languageId");
			}
			SetLanguage(languageId);
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null)
			{
				throw new ArgumentNullException("languageId");
			}
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null)
			{
				throw new ArgumentNullException("visitor");
			}
			visitor.Visit(this);
			if (_cost != null)
			{
				_cost.Apply(visitor);
			}
			for (int i = 0; i < _sectors.Count; i++)
			{
				_sectors[i].Apply(visitor);
			}
			for (int j = 0; j < _fixedRewards.Count; j++)
			{
				_fixedRewards[j].Apply(visitor);
			}
		}

		public bool Equals(RouletteBet other)
		{
			return Equals((object)other);
		}

		public override bool Equals(object value)
		{
			if (!(value is RouletteBet))
			{
				return false;
			}
			if ((object)this == value)
			{
				return true;
			}
			if (value == null)
			{
				return false;
			}
			RouletteBet rouletteBet = (RouletteBet)value;
			if (GetHashCode() != rouletteBet.GetHashCode())
			{
				return false;
			}
			if (!AreEquals(_id, rouletteBet._id))
			{
				return false;
			}
			if (!AreEquals(_cost, rouletteBet._cost))
			{
				return false;
			}
			if (!AreEquals(_sectors, rouletteBet._sectors))
			{
				return false;
			}
			if (!AreEquals(_fixedRewards, rouletteBet._fixedRewards))
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as RouletteBet);
		}

		public int CompareTo(RouletteBet other)
		{
			if (other == null)
			{
				return 1;
			}
			return string.Compare(Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==(RouletteBet value1, RouletteBet value2)
		{
			return object.Equals(value1, value2);
		}

		public static bool operator !=(RouletteBet value1, RouletteBet value2)
		{
			return !object.Equals(value1, value2);
		}

		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + GetHashCodeFor(_id) + GetHashCodeFor(_cost) + GetHashCodeFor(_sectors) + GetHashCodeFor(_fixedRewards);
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("Id: ").Append(_id).Append(", ");
			stringBuilder.Append("Cost: ").Append(_cost)
				.Append(", ");
			stringBuilder.Append("Sectors: ").Append(_sectors)
				.Append(", ");
			stringBuilder.Append("Fixed Rewards: ").Append(_fixedRewards)
				.Append(", ");
			if (stringBuilder.Length > 2)
			{
				stringBuilder.Length -= 2;
			}
			return stringBuilder.ToString();
		}
	}
}
