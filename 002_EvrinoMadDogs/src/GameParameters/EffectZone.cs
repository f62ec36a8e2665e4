using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Evrino.MadDogs;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode ("devenv.exe", "0.0.0.0")]
	public sealed class EffectZone : Document, IEquatable<EffectZone>, IComparable, IComparable<EffectZone>
	{
		private readonly Int32 hashCode;

		private readonly String _id;
		private readonly EffectZoneZoneGeneratorExpression _zoneGenerator;
		private ZoneGenerator cachedZoneGenerator;

		public ZoneGenerator GetCachedZoneGenerator()
		{
			if (cachedZoneGenerator == null)
			{
				cachedZoneGenerator = ZoneGenerator.Invoke(ZoneConstructor.Default);
			}
			return cachedZoneGenerator;
		}

		public String Id
		{
			get
			{
				return this._id;
			}
		}
		public EffectZoneZoneGeneratorExpression ZoneGenerator
		{
			get
			{
				return this._zoneGenerator;
			}
		}

		public EffectZone(String id, Dictionary<String, Object> zoneGenerator)
		{
			this._id = id;
			this._zoneGenerator = Document.CreateFormula(zoneGenerator, (SyntaxTreeNode n) => new EffectZoneZoneGeneratorExpression(n), "EffectZone", "ZoneGenerator", this._id);
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, System.String languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData");
			if (languageId == null) throw new System.ArgumentNullException("languageId");

			this.SetLanguage(languageId);

			if (this._zoneGenerator != null)
			{
				this._zoneGenerator.Context.@this = this;
			}
		}

		protected internal override void SetLanguage(System.String languageId)
		{
			if (languageId == null) throw new System.ArgumentNullException("languageId");

		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new System.ArgumentNullException("visitor");
			visitor.Visit(this);

		}

		public Boolean Equals(EffectZone other)
		{
			return Object.Equals(this, other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is EffectZone)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;
			var other = (EffectZone)value;
			return 
				this.GetHashCode() == other.GetHashCode() &&
				Document.AreEquals(this._id, other._id) &&
				Document.AreEquals(this._zoneGenerator, other._zoneGenerator) &&
				true;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as EffectZone);
		}

		public Int32 CompareTo(EffectZone other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static Boolean operator ==(EffectZone value1, EffectZone value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(EffectZone value1, EffectZone value2)
		{
			return !Object.Equals(value1, value2);
		}

		Int32 ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(this._id) +
				Document.GetHashCodeFor(this._zoneGenerator) +
				0;
		}

		public override String ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Shape: ").Append(this._zoneGenerator).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}
