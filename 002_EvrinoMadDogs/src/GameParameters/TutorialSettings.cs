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
	public sealed class TutorialSettings : Document, IEquatable<TutorialSettings>, IComparable, IComparable<TutorialSettings>
	{
		/// <summary>
		/// cached hashCode value
		/// </summary>
		private readonly Int32 hashCode;

		private readonly String _id;
		private readonly ReadOnlyList<DocumentReference<CampaignMission>> _tutorialCampaignMissions;
		private ReadOnlyList<CampaignMission> _tutorialCampaignMissions_Dereferenced;
		private readonly ReadOnlyList<DocumentReference<CampaignMission>> _comicsOnBattle;
		private ReadOnlyList<CampaignMission> _comicsOnBattle_Dereferenced;
		private readonly String _platforms;
		private readonly Boolean _disableBattleUi;
		private readonly String _introComicsName;

		public String Id { get { return this._id; } }
		public ReadOnlyList<CampaignMission> TutorialCampaignMissions { get { return DereferenceCollection(this._tutorialCampaignMissions, ref this._tutorialCampaignMissions_Dereferenced); } }
		public ReadOnlyList<CampaignMission> ComicsOnBattle { get { return DereferenceCollection(this._comicsOnBattle, ref this._comicsOnBattle_Dereferenced); } }
		public String Platforms { get { return this._platforms; } }
		public Boolean DisableBattleUi { get { return this._disableBattleUi; } }
		public String IntroComicsName { get { return this._introComicsName; } }

		public TutorialSettings(String id, ReadOnlyList<DocumentReference<CampaignMission>> tutorialCampaignMissions, ReadOnlyList<DocumentReference<CampaignMission>> comicsOnBattle, String platforms, Boolean disableBattleUi, String introComicsName)
		{
			this._id = id;
			this._tutorialCampaignMissions = tutorialCampaignMissions;
			EmptyIfNull(ref this._tutorialCampaignMissions);
			this._comicsOnBattle = comicsOnBattle;
			EmptyIfNull(ref this._comicsOnBattle);
			this._platforms = platforms;
			this._disableBattleUi = disableBattleUi;
			this._introComicsName = introComicsName;

			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (languageId == null)
				throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
			foreach (var value in this._tutorialCampaignMissions)
			{
				value.Resolve(gameData.FindDocument);
			}
			foreach (var value in this._comicsOnBattle)
			{
				value.Resolve(gameData.FindDocument);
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
		}

		public Boolean Equals(TutorialSettings other)
		{
			return this.Equals((Object)other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is TutorialSettings))
				return false;
			if (Object.ReferenceEquals(this, value))
				return true;
			if (value == null)
				return false;

			var y = (TutorialSettings)value;

			// shortcut
			if (this.GetHashCode() != y.GetHashCode())
				return false;

			return
				AreEquals(this._id, y._id) &&
				AreEquals(this._tutorialCampaignMissions, y._tutorialCampaignMissions) &&
				 AreEquals(this._comicsOnBattle, y._comicsOnBattle) &&
				 AreEquals(this._platforms, y._platforms) &&
				 AreEquals(this._disableBattleUi, y._disableBattleUi) &&
				 AreEquals(this._introComicsName, y._introComicsName)
			;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as TutorialSettings);
		}

		public Int32 CompareTo(TutorialSettings other)
		{
			if (other == default(TutorialSettings))
				return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static Boolean operator ==(TutorialSettings value1, TutorialSettings value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(TutorialSettings value1, TutorialSettings value2)
		{
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode()
		{
			return
				GetType().Name.GetHashCode() +
				GetHashCodeFor(_id) +
				GetHashCodeFor(_tutorialCampaignMissions) +
				GetHashCodeFor(_comicsOnBattle) +
				GetHashCodeFor(_platforms) +
				GetHashCodeFor(_disableBattleUi) +
				GetHashCodeFor(_introComicsName)
			;
		}

		public override String ToString()
		{
			var buffer = new StringBuilder();

			buffer.Append("Id: ").Append(_id).Append(", ");
			buffer.Append("Tutorial Campaign Missions: ").Append(_tutorialCampaignMissions).Append(", ");
			buffer.Append("Comics On Battle: ").Append(_comicsOnBattle).Append(", ");
			buffer.Append("Platforms: ").Append(_platforms).Append(", ");
			buffer.Append("Disable Battle Ui: ").Append(_disableBattleUi).Append(", ");
			buffer.Append("Intro Comics Name: ").Append(_introComicsName).Append(", ");

			if (buffer.Length > 2)
				buffer.Length -= 2;
			return buffer.ToString();
		}
	} // TutorialSettings
} // Evrino.MadDogs.GameParameters
