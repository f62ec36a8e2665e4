using System;
using System.Linq;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591, 3021, 0612
	/// <summary>AiAction</summary>
	[GeneratedCode("Charon", "custom"), DataContract]
	public sealed class AiAction: Document, System.IComparable, System.IEquatable<AiAction>, System.IComparable<AiAction>
	{
		private int hashCode;

		private string _Id;
		private AiActionType _Type;
		private AiActionTags _Tags;
		private ReadOnlyList<DocumentReference<AbilityTemplate>> _Ability;
		private ReadOnlyList<AbilityTemplate> _Ability_Dereferenced;
		private bool _Ability_Dereferenced_IsSet;
		private float _Weight;
		private AiActionTargetAppraiserExpression _TargetAppraiser;
		private AiActionPointSet _PointSet;
		private AiActionPointAppraiserExpression _PointAppraiser;
		private ReadOnlyList<DocumentReference<AiAction>> _Continuations;
		private ReadOnlyList<AiAction> _Continuations_Dereferenced;
		private bool _Continuations_Dereferenced_IsSet;

		public AiAction()
		{
		}
		/// <summary>Id</summary>
		[DataMember(Name = "Id")]
		public string Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._Id = value;
			}
		}
		/// <summary>Type of action</summary>
		[DataMember(Name = "Type")]
		public AiActionType Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._Type = value;
			}
		}
		/// <summary>Tags for action.</summary>
		[DataMember(Name = "Tags")]
		public AiActionTags Tags
		{
			get
			{
				return this._Tags;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._Tags = value;
			}
		}
		/// <summary>Ability references.</summary>
		[DataMember(Name = "Ability")]
		public ReadOnlyList<DocumentReference<AbilityTemplate>> Ability_Reference
		{
			get
			{
				return this._Ability;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._Ability = value;
			}
		}
		/// <summary>Referenced abilities.</summary>
		public ReadOnlyList<AbilityTemplate> Ability
		{
			get
			{
				if (this.isReadOnly && this._Ability_Dereferenced_IsSet)
					return this._Ability_Dereferenced;
				ReadOnlyList<AbilityTemplate> notShared = null;
				var result = DereferenceCollection(this._Ability, ref this.isReadOnly ? ref this._Ability_Dereferenced : ref notShared);
				if (this.isReadOnly)
					this._Ability_Dereferenced_IsSet = true;
				return result;
			}
		}
		/// <summary>Gets or sets the weight.</summary>
		/// <value>The weight.</value>
		[DataMember(Name = "Weight")]
		public float Weight
		{
			get
			{
				return this._Weight;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._Weight = value;
			}
		}
		/// <summary>Target appraiser</summary>
		[DataMember(Name = "TargetAppraiser")]
		public AiActionTargetAppraiserExpression TargetAppraiser
		{
			get
			{
				return this._TargetAppraiser;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._TargetAppraiser = value;
			}
		}
		/// <summary>Gets or sets the point set.</summary>
		/// <value>The point set.</value>
		[DataMember(Name = "PointSet")]
		public AiActionPointSet PointSet
		{
			get
			{
				return this._PointSet;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._PointSet = value;
			}
		}
		/// <summary>Gets or sets the point appraiser.</summary>
		/// <value>The point appraiser.</value>
		[DataMember(Name = "PointAppraiser")]
		public AiActionPointAppraiserExpression PointAppraiser
		{
			get
			{
				return this._PointAppraiser;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._PointAppraiser = value;
			}
		}
		/// <summary>Gets or sets the next ai actions set.</summary>
		/// <value>The next ai actions set.</value>
		[DataMember(Name = "Continuations")]
		public ReadOnlyList<DocumentReference<AiAction>> Continuations_Reference
		{
			get
			{
				return this._Continuations;
			}
			set
			{
				this.ThrowIfReadOnly();
				this._Continuations = value;
			}
		}
		/// <summary>Gets the next ai actions set.</summary>
		/// <value>The next ai actions set.</value>
		public ReadOnlyList<AiAction> Continuations
		{
			get
			{
				if (this.isReadOnly && this._Continuations_Dereferenced_IsSet)
					return this._Continuations_Dereferenced;
				ReadOnlyList<AiAction> notShared = null;
				var result = DereferenceCollection(this._Continuations, ref this.isReadOnly ? ref this._Continuations_Dereferenced : ref notShared);
				if (this.isReadOnly)
					this._Continuations_Dereferenced_IsSet = true;
				return result;
			}
		}
		internal void Initialize(Func<string, object, Document> refResolver)
		{
			if (refResolver == null) throw new ArgumentNullException("refResolver");
			this.ThrowIfReadOnly();
			if (this._Ability == null) EmptyIfNull(ref this._Ability);
			foreach (var item in this._Ability) item.Resolve(refResolver);
			if (this._Continuations == null) EmptyIfNull(ref this._Continuations);
			foreach (var item in this._Continuations) item.Resolve(refResolver);
		}
		protected internal override void SetLanguage(string language)
		{
		}
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			this.Initialize(gameData.FindDocument);
			this.SetLanguage(languageId);
			this.SetReadOnly();
		}
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}
		protected internal override void SetReadOnly()
		{
			base.SetReadOnly();
			this.hashCode = this.ComputeHashCode();
		}
		public bool Equals(AiAction other)
		{
			return this.Equals((Object)other);
		}
		public override bool Equals(Object value)
		{
			if (!(value is AiAction))
				return false;
			var another = (AiAction)value;
			return this.GetHashCode() == another.GetHashCode()
				 && AreEquals(this._Id, another._Id)
				 && AreEquals(this._Type, another._Type)
				 && AreEquals(this._Tags, another._Tags)
				 && AreEquals(this._Ability, another._Ability)
				 && AreEquals(this._Weight, another._Weight)
				 && AreEquals(this._TargetAppraiser, another._TargetAppraiser)
				 && AreEquals(this._PointSet, another._PointSet)
				 && AreEquals(this._PointAppraiser, another._PointAppraiser)
				 && AreEquals(this._Continuations, another._Continuations)
				 ;
		}
		public override int GetHashCode()
		{
			if (this.isReadOnly)
				return this.hashCode;
			return this.ComputeHashCode();
		}
		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as AiAction);
		}
		public int CompareTo(AiAction other)
		{
			if (other == null)
				return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		public static bool operator ==(AiAction value1, AiAction value2)
		{
			return Object.Equals(value1, value2);
		}
		public static bool operator !=(AiAction value1, AiAction value2)
		{
			return !(Object.Equals(value1, value2));
		}
		private int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode()
				 + GetHashCodeFor(this._Id)
				 + GetHashCodeFor(this._Type)
				 + GetHashCodeFor(this._Tags)
				 + GetHashCodeFor(this._Ability)
				 + GetHashCodeFor(this._Weight)
				 + GetHashCodeFor(this._TargetAppraiser)
				 + GetHashCodeFor(this._PointSet)
				 + GetHashCodeFor(this._PointAppraiser)
				 + GetHashCodeFor(this._Continuations)
				 ;
		}
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append("Id: ").Append(this.Id).Append(", ");
			builder.Append("Type: ").Append(this.Type).Append(", ");
			builder.Append("Tags: ").Append(this.Tags).Append(", ");
			builder.Append("Ability: ").Append(this.Ability).Append(", ");
			builder.Append("Weight: ").Append(this.Weight).Append(", ");
			builder.Append("TargetAppraiser: ").Append(this.TargetAppraiser).Append(", ");
			builder.Append("PointSet: ").Append(this.PointSet).Append(", ");
			builder.Append("PointAppraiser: ").Append(this.PointAppraiser).Append(", ");
			builder.Append("Continuations: ").Append(this.Continuations).Append(", ");
			if (builder.Length > 2)
				builder.Length -= 2;
			return builder.ToString();
		}
	}
#pragma warning restore 1591
}
