namespace Evrino.MadDogs.GameParameters
{
	using System;
	using Evrino.MadDogs;
	using Evrino.MadDogs.GameParameters;
	using System.Text;
	using System.Xml.Serialization;

	#region CarWithShell

		[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
		public sealed class CarWithShell : Document, IEquatable<CarWithShell>, IComparable, IComparable<CarWithShell>
		{
			private readonly int hashCode;
			private readonly string _id;
			private readonly DocumentReference<CarTemplate> _car;
			private readonly ItemTemplate _shell;

			public string Id => _id;
			public CarTemplate Car => _car != null ? _car.Value : null;
			public ItemTemplate Shell => _shell;

			public CarWithShell(string id, DocumentReference<CarTemplate> car, ItemTemplate shell)
			{
				_id = id;
				_car = car;
				_shell = shell;
				hashCode = ComputeHashCode();
			}

			protected internal override void Init(GameData gameData, string languageId)
			{
				if (gameData == null) throw new ArgumentNullException(nameof(gameData));
				if (languageId == null) throw new ArgumentNullException(nameof(languageId));

				SetLanguage(languageId);

				if (_car != null)
				{
					_car.Resolve(gameData.FindDocument);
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

				if (_shell != null)
				{
					_shell.Apply(visitor);
				}
			}

			public bool Equals(CarWithShell other) => Equals((object)other);

			public override bool Equals(object value)
			{
				if (!(value is CarWithShell))
				{
					return false;
				}

				if (ReferenceEquals(this, value))
				{
					return true;
				}

				var other = (CarWithShell)value;

				return GetHashCode() == other.GetHashCode()
					   && AreEquals(_id, other._id)
					   && AreEquals(_car, other._car)
					   && AreEquals(_shell, other._shell);
			}

			public override int GetHashCode() => hashCode;

			int IComparable.CompareTo(object obj) => CompareTo(obj as CarWithShell);

			public int CompareTo(CarWithShell other) =>
					other == null ? 1 : string.Compare(Id, other.Id, StringComparison.Ordinal);

			public static bool operator ==(CarWithShell value1, CarWithShell value2) => Equals(value1, value2);

			public static bool operator !=(CarWithShell value1, CarWithShell value2) => !Equals(value1, value2);

			private int ComputeHashCode()
			{
				return GetType().Name.GetHashCode()
					   + GetHashCodeFor(_id)
					   + GetHashCodeFor(_car)
					   + GetHashCodeFor(_shell);
			}

			public override string ToString()
			{
				return new StringBuilder()
						.Append("Id: ").Append(_id)
						.Append(", Car: ").Append((object)_car)
						.Append(", Shell: ").Append((object)_shell)
						.ToString();
			}
		}

	#endregion
}
