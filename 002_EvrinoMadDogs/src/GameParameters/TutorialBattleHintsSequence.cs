#region Generated Code
#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Linq;
using System.Text;
using GameData;
using GameData.Meta;
using GameData.Expressions;
using GameData.ComponentModel;
namespace Evrino.MadDogs.GameParameters
{
	[DataContract]
	[GeneratedCode("Charon", "custom")]
	public sealed partial class TutorialBattleHintsSequence : GameData.Document, IComparable, IEquatable<TutorialBattleHintsSequence>, IComparable<TutorialBattleHintsSequence>
	{
		private Int32		 	hashCode;
		private String		 	_Id;
		private	ReadOnlyList<TutorialBattleHints> _Tutorial_Battle_1;
		private	ReadOnlyList<TutorialBattleHints> _Tutorial_Battle_2;
		private	ReadOnlyList<TutorialBattleHints> _Tutorial_Battle_3;
		private	ReadOnlyList<TutorialBattleHints> _Tutorial_Battle_4;
		private	ReadOnlyList<TutorialBattleHints> _Tutorial_Battle_5;
		[DataMember(Name="Id")]
		public String Id
		{
			get
			{
				return _Id;
			}
			set
			{
				ThrowIfReadOnly();
				_Id = value;
			}
		}
		[DataMember(Name="Tutorial_Battle_1")]
		public ReadOnlyList<TutorialBattleHints> Tutorial_Battle_1
		{
			get
			{
				return _Tutorial_Battle_1;
			}
			set
			{
				ThrowIfReadOnly();
				_Tutorial_Battle_1 = value;
			}
		}
		[DataMember(Name="Tutorial_Battle_2")]
		public ReadOnlyList<TutorialBattleHints> Tutorial_Battle_2
		{
			get
			{
				return _Tutorial_Battle_2;
			}
			set
			{
				ThrowIfReadOnly();
				_Tutorial_Battle_2 = value;
			}
		}
		[DataMember(Name="Tutorial_Battle_3")]
		public ReadOnlyList<TutorialBattleHints> Tutorial_Battle_3
		{
			get
			{
				return _Tutorial_Battle_3;
			}
			set
			{
				ThrowIfReadOnly();
				_Tutorial_Battle_3 = value;
			}
		}
		[DataMember(Name="Tutorial_Battle_4")]
		public ReadOnlyList<TutorialBattleHints> Tutorial_Battle_4
		{
			get
			{
				return _Tutorial_Battle_4;
			}
			set
			{
				ThrowIfReadOnly();
				_Tutorial_Battle_4 = value;
			}
		}
		[DataMember(Name="Tutorial_Battle_5")]
		public ReadOnlyList<TutorialBattleHints> Tutorial_Battle_5
		{
			get
			{
				return _Tutorial_Battle_5;
			}
			set
			{
				ThrowIfReadOnly();
				_Tutorial_Battle_5 = value;
			}
		}
		public TutorialBattleHintsSequence()
		{
		}
		internal void Initialize(Func<String, Object, GameData.Document> refResolver)
		{
			if (refResolver == null)
				throw new ArgumentNullException("refResolver");
			ThrowIfReadOnly();
			if ( _Tutorial_Battle_1 == null)
				_Tutorial_Battle_1 = GameDataExtensions.EmptyIfNull(_Tutorial_Battle_1);
			if ( _Tutorial_Battle_2 == null)
				_Tutorial_Battle_2 = GameDataExtensions.EmptyIfNull(_Tutorial_Battle_2);
			if ( _Tutorial_Battle_3 == null)
				_Tutorial_Battle_3 = GameDataExtensions.EmptyIfNull(_Tutorial_Battle_3);
			if ( _Tutorial_Battle_4 == null)
				_Tutorial_Battle_4 = GameDataExtensions.EmptyIfNull(_Tutorial_Battle_4);
			if ( _Tutorial_Battle_5 == null)
				_Tutorial_Battle_5 = GameDataExtensions.EmptyIfNull(_Tutorial_Battle_5);
		}
		internal void SetLanguage(String language)
		{
		}
		protected internal override void SetReadOnly()
		{
			base.SetReadOnly();
			hashCode = ComputeHashCode();
		}
		public bool Equals(TutorialBattleHintsSequence other)
		{
			return Equals((Object)other);
		}
		public override bool Equals(Object value)
		{
			var other = value as TutorialBattleHintsSequence;
			return other != null && GetHashCode() == other.GetHashCode() && AreEquals(_Id, other._Id) && AreEquals(_Tutorial_Battle_1, other._Tutorial_Battle_1) && AreEquals(_Tutorial_Battle_2, other._Tutorial_Battle_2) && AreEquals(_Tutorial_Battle_3, other._Tutorial_Battle_3) && AreEquals(_Tutorial_Battle_4, other._Tutorial_Battle_4) && AreEquals(_Tutorial_Battle_5, other._Tutorial_Battle_5);
		}
		public override int GetHashCode()
		{
			if (this.isReadOnly)
				return this.hashCode;
			return ComputeHashCode();
		}
		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as TutorialBattleHintsSequence);
		}
		public int CompareTo(TutorialBattleHintsSequence other)
		{
			if (other == null)
				return 1;
			return String.Compare(Id, other.Id, System.StringComparison.Ordinal);
		}
		public static bool operator == (TutorialBattleHintsSequence value1, TutorialBattleHintsSequence value2)
		{
			return Object.Equals(value1, value2);
		}
		public static bool operator != (TutorialBattleHintsSequence value1, TutorialBattleHintsSequence value2)
		{
			return !Object.Equals(value1, value2);
		}
		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + GetHashCodeFor(_Id) + GetHashCodeFor(_Tutorial_Battle_1) + GetHashCodeFor(_Tutorial_Battle_2) + GetHashCodeFor(_Tutorial_Battle_3) + GetHashCodeFor(_Tutorial_Battle_4) + GetHashCodeFor(_Tutorial_Battle_5);
		}
		public override String ToString()
		{
			var builder = new StringBuilder();
			builder.Append("Id: ").Append(Id).Append(", ");
			builder.Append("Tutorial_Battle_1: ").Append(Tutorial_Battle_1).Append(", ");
			builder.Append("Tutorial_Battle_2: ").Append(Tutorial_Battle_2).Append(", ");
			builder.Append("Tutorial_Battle_3: ").Append(Tutorial_Battle_3).Append(", ");
			builder.Append("Tutorial_Battle_4: ").Append(Tutorial_Battle_4).Append(", ");
			builder.Append("Tutorial_Battle_5: ").Append(Tutorial_Battle_5).Append(", ");
			if (builder.Length > 2)
				builder.Length -= 2;
			return builder.ToString();
		}
	}
}
#pragma warning restore
#endregion
