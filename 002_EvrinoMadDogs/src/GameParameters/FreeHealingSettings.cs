namespace Evrino.MadDogs.GameParameters
{
	using System;
	using Evrino.MadDogs;
	using Evrino.MadDogs.GameParameters;
	using System.Text;
	using System.Xml.Serialization;

	#region FreeHealingSettings

		[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
		public sealed class FreeHealingSettings : Document, IEquatable<FreeHealingSettings>, IComparable, IComparable<FreeHealingSettings>
		{
			private readonly int hashCode;
			private readonly int _id;
			private readonly DocumentReference<FirstAidItem> _firstAidItem;
			private readonly ItemTemplate _activator;
			private readonly TimeSpan _duration;

			public int Id => _id;
			public FirstAidItem FirstAidItem => _firstAidItem != null ? _firstAidItem.Value : null;
			public ItemTemplate Activator => _activator;
			public TimeSpan Duration => _duration;

			public FreeHealingSettings(int id, DocumentReference<FirstAidItem> firstAidItem, ItemTemplate activator, TimeSpan duration)
			{
				_id = id;
				_firstAidItem = firstAidItem;
				_activator = activator;
				_duration = duration;
				hashCode = ComputeHashCode();
			}

			protected internal override void Init(GameData gameData, string languageId)
			{
				if (gameData == null) throw new ArgumentNullException(nameof(gameData));
				if (languageId == null) throw new ArgumentNullException(nameof(languageId));

				SetLanguage(languageId);

				if (_firstAidItem != null)
				{
					_firstAidItem.Resolve(gameData.FindDocument);
				}
			}

			protected internal override void SetLanguage(string languageId)
			{
				if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			}

			protected internal override void Apply(GameData.Visitor visitor)
			{
				if (visitor == null) throw new ArgumentNullException(nameof(visitor));

				visitor.Visit(this);

				if (_activator != null)
				{
					_activator.Apply(visitor);
				}
			}

			public bool Equals(FreeHealingSettings other) => Equals((object)other);

			public override bool Equals(object value)
			{
				if (!(value is FreeHealingSettings))
				{
					return false;
				}

				if (ReferenceEquals(this, value))
				{
					return true;
				}

				var other = (FreeHealingSettings)value;

				return GetHashCode() == other.GetHashCode()
					   && AreEquals(_id, other._id)
					   && AreEquals(_firstAidItem, other._firstAidItem)
					   && AreEquals(_activator, other._activator)
					   && AreEquals(_duration, other._duration);
			}

			public override int GetHashCode() => hashCode;

			int IComparable.CompareTo(object obj) => CompareTo(obj as FreeHealingSettings);

			public int CompareTo(FreeHealingSettings other) =>
					other == null ? 1 : Id.CompareTo(other.Id);

			public static bool operator ==(FreeHealingSettings value1, FreeHealingSettings value2) => Equals(value1, value2);

			public static bool operator !=(FreeHealingSettings value1, FreeHealingSettings value2) => !Equals(value1, value2);

			private int ComputeHashCode()
			{
				return GetType().Name.GetHashCode()
					   + GetHashCodeFor(_id)
					   + GetHashCodeFor(_firstAidItem)
					   + GetHashCodeFor(_activator)
					   + GetHashCodeFor(_duration);
			}

			public override string ToString()
			{
				return new StringBuilder()
						.Append("Id: ").Append(_id)
						.Append(", First Aid Item: ").Append((object)_firstAidItem)
						.Append(", Activator: ").Append((object)_activator)
						.Append(", Duration: ").Append((object)_duration)
						.ToString();
			}
		}

	#endregion
}
