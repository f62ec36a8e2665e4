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
	public sealed class PlaycardEquipmentSettings : Document, IEquatable<PlaycardEquipmentSettings>, IComparable, IComparable<PlaycardEquipmentSettings>
	{
		/// <summary>
		/// cached hashCode value
		/// </summary>
		private readonly Int32 hashCode;

		private readonly PlaycardEquipmentRarity _id;
		private readonly ItemWithQuantity _costOfEquip;
		private readonly ItemWithQuantity _costOfItemAndEquip;
		private readonly TimeSpan _timeToEquip;
		private readonly ItemWithQuantity _costOfInstantEquip;
		private readonly ItemWithQuantity _costOfItemAndInstantEquip;

		public PlaycardEquipmentRarity Id { get { return this._id; } }
		public ItemWithQuantity CostOfEquip { get { return this._costOfEquip; } }
		public ItemWithQuantity CostOfItemAndEquip { get { return this._costOfItemAndEquip; } }
		public TimeSpan TimeToEquip { get { return this._timeToEquip; } }
		public ItemWithQuantity CostOfInstantEquip { get { return this._costOfInstantEquip; } }
		public ItemWithQuantity CostOfItemAndInstantEquip { get { return this._costOfItemAndInstantEquip; } }

		public PlaycardEquipmentSettings(PlaycardEquipmentRarity id, ItemWithQuantity costOfEquip, ItemWithQuantity costOfItemAndEquip, TimeSpan timeToEquip, ItemWithQuantity costOfInstantEquip, ItemWithQuantity costOfItemAndInstantEquip)
		{
			this._id = id;
			this._costOfEquip = costOfEquip;
			this._costOfItemAndEquip = costOfItemAndEquip;
			this._timeToEquip = timeToEquip;
			this._costOfInstantEquip = costOfInstantEquip;
			this._costOfItemAndInstantEquip = costOfItemAndInstantEquip;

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
			if (this._costOfEquip != null)
			{
				this._costOfEquip.Apply(visitor);
			}
			if (this._costOfItemAndEquip != null)
			{
				this._costOfItemAndEquip.Apply(visitor);
			}
			if (this._costOfInstantEquip != null)
			{
				this._costOfInstantEquip.Apply(visitor);
			}
			if (this._costOfItemAndInstantEquip != null)
			{
				this._costOfItemAndInstantEquip.Apply(visitor);
			}
		}

		public Boolean Equals(PlaycardEquipmentSettings other)
		{
			return this.Equals((Object)other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is PlaycardEquipmentSettings))
				return false;
			if (Object.ReferenceEquals(this, value))
				return true;
			if (value == null)
				return false;

			var y = (PlaycardEquipmentSettings)value;

			// shortcut
			if (this.GetHashCode() != y.GetHashCode())
				return false;

			return
				AreEquals(this._id, y._id) &&
				AreEquals(this._costOfEquip, y._costOfEquip) &&
				AreEquals(this._costOfItemAndEquip, y._costOfItemAndEquip) &&
				AreEquals(this._timeToEquip, y._timeToEquip) &&
				AreEquals(this._costOfInstantEquip, y._costOfInstantEquip) &&
				AreEquals(this._costOfItemAndInstantEquip, y._costOfItemAndInstantEquip)
			;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as PlaycardEquipmentSettings);
		}

		public Int32 CompareTo(PlaycardEquipmentSettings other)
		{
			if (other == default(PlaycardEquipmentSettings))
				return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(PlaycardEquipmentSettings value1, PlaycardEquipmentSettings value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(PlaycardEquipmentSettings value1, PlaycardEquipmentSettings value2)
		{
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode()
		{
			return
				GetType().Name.GetHashCode() +
				GetHashCodeFor(_id) +
				GetHashCodeFor(_costOfEquip) +
				GetHashCodeFor(_costOfItemAndEquip) +
				GetHashCodeFor(_timeToEquip) +
				GetHashCodeFor(_costOfInstantEquip) +
				GetHashCodeFor(_costOfItemAndInstantEquip)
			;
		}

		public override String ToString()
		{
			var buffer = new StringBuilder();

			buffer.Append("Id: ").Append(_id).Append(", ");
			buffer.Append("Cost Of Equip: ").Append(_costOfEquip).Append(", ");
			buffer.Append("Cost Of Item And Equip: ").Append(_costOfItemAndEquip).Append(", ");
			buffer.Append("Time To Equip: ").Append(_timeToEquip).Append(", ");
			buffer.Append("Cost Of Instant Equip: ").Append(_costOfInstantEquip).Append(", ");
			buffer.Append("Cost Of Item And Instant Equip: ").Append(_costOfItemAndInstantEquip).Append(", ");

			if (buffer.Length > 2)
				buffer.Length -= 2;
			return buffer.ToString();
		}
	} // PlaycardEquipmentSettings
} // Evrino.MadDogs.GameParameters
