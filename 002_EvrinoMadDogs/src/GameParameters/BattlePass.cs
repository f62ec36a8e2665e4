using System;
using System.Collections.Generic;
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
	public sealed class BattlePass : Document, IEquatable<BattlePass>, IComparable, IComparable<BattlePass>
	{
		/// <summary>
		/// cached hashCode value
		/// </summary>
		private readonly Int32 hashCode;

		private readonly String _id;
		private readonly Nullable<Int32> _month;
		private readonly BattlePassActivationConditionExpression _activationCondition;
		private readonly ReadOnlyList<BattlePassMilestone> _milestones;

		public String Id { get { return this._id; } }
		public Nullable<Int32> Month { get { return this._month; } }
		public BattlePassActivationConditionExpression ActivationCondition { get { return this._activationCondition; } }
		public ReadOnlyList<BattlePassMilestone> Milestones { get { return this._milestones; } }

		public BattlePass(String id, Nullable<Int32> month, Dictionary<String, Object> activationCondition, ReadOnlyList<BattlePassMilestone> milestones)
		{
			this._id = id;
			this._month = month;
			this._activationCondition = CreateFormula(activationCondition, n => new BattlePassActivationConditionExpression(n), "BattlePass", "ActivationCondition", this._id);
			this._milestones = milestones;
			EmptyIfNull(ref this._milestones);

			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (languageId == null)
				throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
			if (this._activationCondition != null)
			{
				this._activationCondition.Context.@this = this;
			}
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
			for (var i = 0; i < this._milestones.Count; i++)
			{
				this._milestones[i].Apply(visitor);
			}
		}

		public Boolean Equals(BattlePass other)
		{
			return this.Equals((Object)other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is BattlePass))
				return false;
			if (Object.ReferenceEquals(this, value))
				return true;
			if (value == null)
				return false;

			var y = (BattlePass)value;

			// shortcut
			if (this.GetHashCode() != y.GetHashCode())
				return false;

			return
				AreEquals(this._id, y._id) &&
				AreEquals(this._month, y._month) &&
				AreEquals(this._activationCondition, y._activationCondition) &&
				AreEquals(this._milestones, y._milestones)
			;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as BattlePass);
		}

		public Int32 CompareTo(BattlePass other)
		{
			if (other == default(BattlePass))
				return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static Boolean operator ==(BattlePass value1, BattlePass value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(BattlePass value1, BattlePass value2)
		{
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode()
		{
			return
				GetType().Name.GetHashCode() +
				GetHashCodeFor(_id) +
				GetHashCodeFor(_month) +
				GetHashCodeFor(_activationCondition) +
				GetHashCodeFor(_milestones)
			;
		}

		public override String ToString()
		{
			var buffer = new StringBuilder();

			buffer.Append("Id: ").Append(_id).Append(", ");
			buffer.Append("Month: ").Append(_month).Append(", ");
			buffer.Append("Activation Condition: ").Append(_activationCondition).Append(", ");
			buffer.Append("Milestones: ").Append(_milestones).Append(", ");

			if (buffer.Length > 2)
				buffer.Length -= 2;
			return buffer.ToString();
		}
	} // BattlePass
} // Evrino.MadDogs.GameParameters
