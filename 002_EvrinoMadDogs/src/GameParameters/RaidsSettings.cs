using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class RaidsSettings : Document, IEquatable<RaidsSettings>, IComparable, IComparable<RaidsSettings>
	{
		/// <summary>
		/// cached hashCode value
		/// </summary>
		private readonly Int32 hashCode;

		private readonly Int32 _id;
		private readonly Int32 _simultaneousMissionsQuantity;
		private readonly TimeSpan _timeToStart;
		private readonly RaidReward _firstRaidReward;

		public Int32 Id { get { return this._id; } }
		public Int32 SimultaneousMissionsQuantity { get { return this._simultaneousMissionsQuantity; } }
		public TimeSpan TimeToStart { get { return this._timeToStart; } }
		public RaidReward FirstRaidReward { get { return this._firstRaidReward; } }

		public RaidsSettings(Int32 id, Int32 simultaneousMissionsQuantity, TimeSpan timeToStart, RaidReward firstRaidReward)
		{
			this._id = id;
			this._simultaneousMissionsQuantity = simultaneousMissionsQuantity;
			this._timeToStart = timeToStart;
			this._firstRaidReward = firstRaidReward;

			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (languageId == null)
				throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null)
				throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");

			visitor.Visit(this);
			if (this._firstRaidReward != null)
			{
				this._firstRaidReward.Apply(visitor);
			}
		}

		public Boolean Equals(RaidsSettings other)
		{
			return this.Equals((Object)other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is RaidsSettings))
				return false;
			if (Object.ReferenceEquals(this, value))
				return true;
			if (value == null)
				return false;

			var y = (RaidsSettings)value;

			// shortcut
			if (this.GetHashCode() != y.GetHashCode())
				return false;

			return
				AreEquals(this._id, y._id) &&
				AreEquals(this._simultaneousMissionsQuantity, y._simultaneousMissionsQuantity) &&
				AreEquals(this._timeToStart, y._timeToStart) &&
				AreEquals(this._firstRaidReward, y._firstRaidReward)
			;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as RaidsSettings);
		}

		public Int32 CompareTo(RaidsSettings other)
		{
			if (other == default(RaidsSettings))
				return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(RaidsSettings value1, RaidsSettings value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(RaidsSettings value1, RaidsSettings value2)
		{
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode()
		{
			return
				GetType().Name.GetHashCode() +
				GetHashCodeFor(_id) +
				GetHashCodeFor(_simultaneousMissionsQuantity) +
				GetHashCodeFor(_timeToStart) +
				GetHashCodeFor(_firstRaidReward)
			;
		}

		public override String ToString()
		{
			var buffer = new StringBuilder();

			buffer.Append("Id: ").Append(_id).Append(", ");
			buffer.Append("Simultaneous Missions Quantity: ").Append(_simultaneousMissionsQuantity).Append(", ");
			buffer.Append("Time To Start: ").Append(_timeToStart).Append(", ");
			buffer.Append("First Raid Reward: ").Append(_firstRaidReward).Append(", ");

			if (buffer.Length > 2)
				buffer.Length -= 2;
			return buffer.ToString();
		}
	} // RaidsSettings
} // Evrino.MadDogs.GameParameters
