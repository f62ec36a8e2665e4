using System;
using System.CodeDom.Compiler;


namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed partial class TutorialBattleInfo : Document, IEquatable<TutorialBattleInfo>, IComparable, IComparable<TutorialBattleInfo>
    {
        readonly int hashCode;

        public string Id {
            get { return this._id; }
        }
        readonly string _id;

        public CampaignMission Mission {
            get { return this._mission != null ? this._mission.Value : default(CampaignMission); }
        }
        readonly DocumentReference<CampaignMission> _mission;

        public bool IsPlayerFirstStep {
            get { return this._isPlayerFirstStep; }
        }
        readonly bool _isPlayerFirstStep;

        public TutorialBattlePlaycardStartInfo PlayerStartInfo {
            get { return this._playerStartInfo; }
        }
        readonly TutorialBattlePlaycardStartInfo _playerStartInfo;

        public TutorialBattlePlaycardStartInfo OpponentStartInfo {
            get { return this._opponentStartInfo; }
        }
        readonly TutorialBattlePlaycardStartInfo _opponentStartInfo;

        public string OpponentName {
            get { return this._opponentName != default(LocalizedString) ? this._opponentName.Value : default(string); }
        }
        readonly LocalizedString _opponentName;

        public int? PlayerAccuracy {
            get { return this._playerAccuracy; }
        }
        readonly int? _playerAccuracy;

        public int? PlayerCriticalStrikeChance {
            get { return this._playerCriticalStrikeChance; }
        }
        readonly int? _playerCriticalStrikeChance;

        public int? ForcedPlaycardHp {
            get { return this._forcedPlaycardHp; }
        }
        readonly int? _forcedPlaycardHp;

        public int? ForcedPlaycardMaxHp {
            get { return this._forcedPlaycardMaxHp; }
        }
        readonly int? _forcedPlaycardMaxHp;

        public int? ForcedOpponentPlaycardHp {
            get { return this._forcedOpponentPlaycardHp; }
        }
        readonly int? _forcedOpponentPlaycardHp;

        public int? ForcedOpponentPlaycardMaxHp {
            get { return this._forcedOpponentPlaycardMaxHp; }
        }
        readonly int? _forcedOpponentPlaycardMaxHp;

        public int? OpponentMinSpeed {
            get { return this._opponentMinSpeed; }
        }
        readonly int? _opponentMinSpeed;

        public float? OpponentHpMultiplicator {
            get { return this._opponentHpMultiplicator; }
        }
        readonly float? _opponentHpMultiplicator;

        public float? OpponentDamageMultiplicator {
            get { return this._opponentDamageMultiplicator; }
        }
        readonly float? _opponentDamageMultiplicator;

        public ReadOnlyList<TutorialGDStepSecondary> BattleSteps {
            get { return this._battleSteps; }
        }
        readonly ReadOnlyList<TutorialGDStepSecondary> _battleSteps;

        public bool AutoBattleDisabled {
            get { return this._autoBattleDisabled; }
        }
        readonly bool _autoBattleDisabled;


        public TutorialBattleInfo(string id, DocumentReference<CampaignMission> mission, bool isPlayerFirstStep, TutorialBattlePlaycardStartInfo playerStartInfo, TutorialBattlePlaycardStartInfo opponentStartInfo, LocalizedString opponentName, int? playerAccuracy, int? playerCriticalStrikeChance, int? forcedPlaycardHp, int? forcedPlaycardMaxHp, int? forcedOpponentPlaycardHp, int? forcedOpponentPlaycardMaxHp, int? opponentMinSpeed, float? opponentHpMultiplicator, float? opponentDamageMultiplicator, ReadOnlyList<TutorialGDStepSecondary> battleSteps, bool autoBattleDisabled)
        {
            this._id = id;
            this._mission = mission;
            this._isPlayerFirstStep = isPlayerFirstStep;
            this._playerStartInfo = playerStartInfo;
            this._opponentStartInfo = opponentStartInfo;
            this._opponentName = opponentName;
            this._playerAccuracy = playerAccuracy;
            this._playerCriticalStrikeChance = playerCriticalStrikeChance;
            this._forcedPlaycardHp = forcedPlaycardHp;
            this._forcedPlaycardMaxHp = forcedPlaycardMaxHp;
            this._forcedOpponentPlaycardHp = forcedOpponentPlaycardHp;
            this._forcedOpponentPlaycardMaxHp = forcedOpponentPlaycardMaxHp;
            this._opponentMinSpeed = opponentMinSpeed;
            this._opponentHpMultiplicator = opponentHpMultiplicator;
            this._opponentDamageMultiplicator = opponentDamageMultiplicator;
            this._battleSteps = battleSteps;
            Document.EmptyIfNull(ref this._battleSteps);
            this._autoBattleDisabled = autoBattleDisabled;

            this.hashCode = this.ComputeHashCode();
        }



        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");


            this.SetLanguage(languageId);

            if (this._mission != null)
            {
                this._mission.Resolve(gameData.FindDocument);
            }

        }

        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");



            if (this._opponentName != default(LocalizedString)) this._opponentName.SetLanguage(languageId);
        }

        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new System.ArgumentNullException("visitor");

            visitor.Visit(this);

            if (this._playerStartInfo != default(TutorialBattlePlaycardStartInfo))
            {
                this._playerStartInfo.Apply(visitor);
            }

            if (this._opponentStartInfo != default(TutorialBattlePlaycardStartInfo))
            {
                this._opponentStartInfo.Apply(visitor);
            }

            for (int i = 0; i < this._battleSteps.Count; i++)
            {
                this._battleSteps[i].Apply(visitor);
            }
        }

        public bool Equals(TutorialBattleInfo other)
        {
            return this.Equals((object)other);
        }
        public override bool Equals(object value)
        {
            if (!(value is TutorialBattleInfo)) return false;
            else if ((object)this == value) return true;
            else if (value == null) return false;
            else
            {
                var other = (TutorialBattleInfo)value;
                return this.GetHashCode() == other.GetHashCode() &&
                    AreEquals(this._id, other._id) &&
                    AreEquals(this._mission, other._mission) &&
                    AreEquals(this._isPlayerFirstStep, other._isPlayerFirstStep) &&
                    AreEquals(this._playerStartInfo, other._playerStartInfo) &&
                    AreEquals(this._opponentStartInfo, other._opponentStartInfo) &&
                    AreEquals(this._opponentName, other._opponentName) &&
                    AreEquals(this._playerAccuracy, other._playerAccuracy) &&
                    AreEquals(this._playerCriticalStrikeChance, other._playerCriticalStrikeChance) &&
                    AreEquals(this._forcedPlaycardHp, other._forcedPlaycardHp) &&
                    AreEquals(this._forcedPlaycardMaxHp, other._forcedPlaycardMaxHp) &&
                    AreEquals(this._forcedOpponentPlaycardHp, other._forcedOpponentPlaycardHp) &&
                    AreEquals(this._forcedOpponentPlaycardMaxHp, other._forcedOpponentPlaycardMaxHp) &&
                    AreEquals(this._opponentMinSpeed, other._opponentMinSpeed) &&
                    AreEquals(this._opponentHpMultiplicator, other._opponentHpMultiplicator) &&
                    AreEquals(this._opponentDamageMultiplicator, other._opponentDamageMultiplicator) &&
                    AreEquals(this._battleSteps, other._battleSteps) &&
                    AreEquals(this._autoBattleDisabled, other._autoBattleDisabled) &&
                true;
            }
        }
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as TutorialBattleInfo);
        }
        public int CompareTo(TutorialBattleInfo other)
        {
            if (other == default(TutorialBattleInfo)) return 1;
            else return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        public static bool operator ==(TutorialBattleInfo value1, TutorialBattleInfo value2)
        {
            return object.Equals(value1, value2);
        }
        public static bool operator !=(TutorialBattleInfo value1, TutorialBattleInfo value2)
        {
            return !object.Equals(value1, value2);
        }
        int ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._mission) +
                GetHashCodeFor(this._isPlayerFirstStep) +
                GetHashCodeFor(this._playerStartInfo) +
                GetHashCodeFor(this._opponentStartInfo) +
                GetHashCodeFor(this._opponentName) +
                GetHashCodeFor(this._playerAccuracy) +
                GetHashCodeFor(this._playerCriticalStrikeChance) +
                GetHashCodeFor(this._forcedPlaycardHp) +
                GetHashCodeFor(this._forcedPlaycardMaxHp) +
                GetHashCodeFor(this._forcedOpponentPlaycardHp) +
                GetHashCodeFor(this._forcedOpponentPlaycardMaxHp) +
                GetHashCodeFor(this._opponentMinSpeed) +
                GetHashCodeFor(this._opponentHpMultiplicator) +
                GetHashCodeFor(this._opponentDamageMultiplicator) +
                GetHashCodeFor(this._battleSteps) +
                GetHashCodeFor(this._autoBattleDisabled) +
            0;
        }

        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Id: ").Append(this._id).Append(", ");
            stringBuilder.Append("Mission: ").Append(this._mission).Append(", ");
            stringBuilder.Append("Is Player First Step: ").Append(this._isPlayerFirstStep).Append(", ");
            stringBuilder.Append("Player Start Info: ").Append(this._playerStartInfo).Append(", ");
            stringBuilder.Append("Opponent Start Info: ").Append(this._opponentStartInfo).Append(", ");
            stringBuilder.Append("Opponent Name: ").Append((string)this._opponentName).Append(", ");
            stringBuilder.Append("Player Accuracy: ").Append(this._playerAccuracy).Append(", ");
            stringBuilder.Append("Player Critical Strike Chance: ").Append(this._playerCriticalStrikeChance).Append(", ");
            stringBuilder.Append("Forced Playcard Hp: ").Append(this._forcedPlaycardHp).Append(", ");
            stringBuilder.Append("Forced Playcard Max Hp: ").Append(this._forcedPlaycardMaxHp).Append(", ");
            stringBuilder.Append("Forced Opponent Playcard Hp: ").Append(this._forcedOpponentPlaycardHp).Append(", ");
            stringBuilder.Append("Forced Opponent Playcard Max Hp: ").Append(this._forcedOpponentPlaycardMaxHp).Append(", ");
            stringBuilder.Append("Opponent Min Speed: ").Append(this._opponentMinSpeed).Append(", ");
            stringBuilder.Append("Opponent Hp Multiplicator: ").Append(this._opponentHpMultiplicator).Append(", ");
            stringBuilder.Append("Opponent Damage Multiplicator: ").Append(this._opponentDamageMultiplicator).Append(", ");
            stringBuilder.Append("Battle Steps: ").Append(this._battleSteps).Append(", ");
            stringBuilder.Append("Auto Battle Disabled: ").Append(this._autoBattleDisabled).Append(", ");
            if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
            return stringBuilder.ToString();
        }
    } // TutorialBattleInfo

}
