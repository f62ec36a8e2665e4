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
	public sealed class DronesByGangLevel : Document, IEquatable<DronesByGangLevel>, IComparable, IComparable<DronesByGangLevel>
	{
		/// <summary>
		/// cached hashCode value
		/// </summary>
		private readonly Int32 hashCode;

		private readonly Int32 _id;
		private readonly Int32 _gangLevel;
		private readonly Int32 _maximumQuantity;

		public Int32 Id { get { return this._id; } }
		public Int32 GangLevel { get { return this._gangLevel; } }
		public Int32 MaximumQuantity { get { return this._maximumQuantity; } }

		public DronesByGangLevel(Int32 id, Int32 gangLevel, Int32 maximumQuantity)
		{
			this._id = id;
			this._gangLevel = gangLevel;
			this._maximumQuantity = maximumQuantity;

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
		}

		public Boolean Equals(DronesByGangLevel other)
		{
			return this.Equals((Object)other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is DronesByGangLevel))
				return false;
			if (Object.ReferenceEquals(this, value))
				return true;
			if (value == null)
				return false;

			var y = (DronesByGangLevel)value;

			// shortcut
			if (this.GetHashCode() != y.GetHashCode())
				return false;

			return
				AreEquals(this._id, y._id) &&
				 AreEquals(this._gangLevel, y._gangLevel) &&
				 AreEquals(this._maximumQuantity, y._maximumQuantity)
			;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as DronesByGangLevel);
		}

		public Int32 CompareTo(DronesByGangLevel other)
		{
			if (other == default(DronesByGangLevel))
				return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(DronesByGangLevel value1, DronesByGangLevel value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(DronesByGangLevel value1, DronesByGangLevel value2)
		{
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode()
		{
			return
				GetType().Name.GetHashCode() +
				GetHashCodeFor(_id) +
				GetHashCodeFor(_gangLevel) +
				GetHashCodeFor(_maximumQuantity)
			;
		}

		public override String ToString()
		{
			var buffer = new StringBuilder();

			buffer.Append("Id: ").Append(_id).Append(", ");
			buffer.Append("Gang Level: ").Append(_gangLevel).Append(", ");
			buffer.Append("Maximum Quantity: ").Append(_maximumQuantity).Append(", ");

			if (buffer.Length > 2)
				buffer.Length -= 2;
			return buffer.ToString();
		}
	} // DronesByGangLevel
} // Evrino.MadDogs.GameParameters
