#pragma warning disable 660,661

using System.CodeDom.Compiler;
using System.Text;
using System;

namespace Evrino.MadDogs.GameParameters {
	[GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class MatchmakingSettings : Document, IEquatable<MatchmakingSettings>, IComparable, IComparable<MatchmakingSettings> {

		readonly int hashCode;
		readonly int _id;
		readonly TimeSpan _botSpawnThreshold;
		readonly TimeSpan _botSpawnCooldown;
		readonly TimeSpan _acceptMatchTimeout;
		readonly TimeSpan _startMissionTimeout;
		readonly TimeSpan _battleAcknowledgeTimeout;
		readonly TimeSpan _battleJoinTimeout;
		readonly TimeSpan _battleLoadTimeout;
		readonly ReadOnlyList<MatchmakerSearchStage> _searchStages;
		readonly string _forcedBotBattles;
		readonly ReadOnlyList<DocumentReference<BotPlaycard>> _firstPvpBots;
		ReadOnlyList<BotPlaycard> _firstPvpBots_Dereferenced;
		readonly DocumentReference<CarTemplate> _firstPvpCar;
		readonly int _betRealMoneyStep;
		readonly int _betMoneyStep;
		readonly int _betRealMoneyToMoneyRate;
		readonly float _betBotChance;
		readonly int _betBotRealMoneyMin;
		readonly int _betBotRealMoneyMax;
		readonly int _minimumAiDelay;
		readonly int _maximumAiDelay;

		public int Id { get { return _id; } }
		public TimeSpan BotSpawnThreshold { get { return _botSpawnThreshold; } }
		public TimeSpan BotSpawnCooldown { get { return _botSpawnCooldown; } }
		public TimeSpan AcceptMatchTimeout { get { return _acceptMatchTimeout; } }
		public TimeSpan StartMissionTimeout { get { return _startMissionTimeout; } }
		public TimeSpan BattleAcknowledgeTimeout { get { return _battleAcknowledgeTimeout; } }
		public TimeSpan BattleJoinTimeout { get { return _battleJoinTimeout; } }
		public TimeSpan BattleLoadTimeout { get { return _battleLoadTimeout; } }
		public ReadOnlyList<MatchmakerSearchStage> SearchStages { get { return this._searchStages; } }
		public string ForcedBotBattles { get { return _forcedBotBattles; } }
		public ReadOnlyList<BotPlaycard> FirstPvpBots { get { return Document.DereferenceCollection(_firstPvpBots, ref _firstPvpBots_Dereferenced); } }
		public CarTemplate FirstPvpCar { get { return _firstPvpCar != null ? _firstPvpCar.Value : null; } }
		public int BetRealMoneyStep { get { return _betRealMoneyStep; } }
		public int BetMoneyStep { get { return _betMoneyStep; } }
		public int BetRealMoneyToMoneyRate { get { return _betRealMoneyToMoneyRate; } }
		public float BetBotChance { get { return _betBotChance; } }
		public int BetBotRealMoneyMin { get { return _betBotRealMoneyMin; } }
		public int BetBotRealMoneyMax { get { return _betBotRealMoneyMax; } }
		public int MinimumAiDelay { get { return _minimumAiDelay; } }
		public int MaximumAiDelay { get { return _maximumAiDelay; } }

		public MatchmakingSettings(int id, TimeSpan botSpawnThreshold, TimeSpan botSpawnCooldown, TimeSpan acceptMatchTimeout, TimeSpan startMissionTimeout, TimeSpan battleAcknowledgeTimeout, TimeSpan battleJoinTimeout, TimeSpan battleLoadTimeout, ReadOnlyList<MatchmakerSearchStage> searchStages, string forcedBotBattles, ReadOnlyList<DocumentReference<BotPlaycard>> firstPvpBots, DocumentReference<CarTemplate> firstPvpCar, int betRealMoneyStep, int betMoneyStep, int betRealMoneyToMoneyRate, float betBotChance, int betBotRealMoneyMin, int betBotRealMoneyMax, int minimumAiDelay, int maximumAiDelay) {
			this._id = id;
			this._botSpawnThreshold = botSpawnThreshold;
			this._botSpawnCooldown = botSpawnCooldown;
			this._acceptMatchTimeout = acceptMatchTimeout;
			this._startMissionTimeout = startMissionTimeout;
			this._battleAcknowledgeTimeout = battleAcknowledgeTimeout;
			this._battleJoinTimeout = battleJoinTimeout;
			this._battleLoadTimeout = battleLoadTimeout;
			this._searchStages = searchStages; Document.EmptyIfNull(ref _searchStages);
			this._forcedBotBattles = forcedBotBattles;
			this._firstPvpBots = firstPvpBots; Document.EmptyIfNull(ref _firstPvpBots);
			this._firstPvpCar = firstPvpCar;
			this._betRealMoneyStep = betRealMoneyStep;
			this._betMoneyStep = betMoneyStep;
			this._betRealMoneyToMoneyRate = betRealMoneyToMoneyRate;
			this._betBotChance = betBotChance;
			this._betBotRealMoneyMin = betBotRealMoneyMin;
			this._betBotRealMoneyMax = betBotRealMoneyMax;
			this._minimumAiDelay = minimumAiDelay;
			this._maximumAiDelay = maximumAiDelay;
			this.hashCode = ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			SetLanguage(languageId);
					{
					foreach(var item in _firstPvpBots)
					{
						item.Resolve(gameData.FindDocument);
					}
				}
					if (_firstPvpCar != null) {
					_firstPvpCar.Resolve(gameData.FindDocument);
				}
					}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
					}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			
			visitor.Visit(this);
			for(int _searchStages_i = 0; _searchStages_i < _searchStages.Count; _searchStages_i++) {
				_searchStages[_searchStages_i].Apply(visitor);
			}
		}

		public bool Equals(MatchmakingSettings other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is MatchmakingSettings)) return false;

			if (object.ReferenceEquals(this,value)) return true;

			if(value == null) return false;

			var that = (MatchmakingSettings)value;

			if(GetHashCode() != that.GetHashCode()) return false;

			if(!Document.AreEquals(this._id, that._id)) return false;
			if(!Document.AreEquals(this._botSpawnThreshold, that._botSpawnThreshold)) return false;
			if(!Document.AreEquals(this._botSpawnCooldown, that._botSpawnCooldown)) return false;
			if(!Document.AreEquals(this._acceptMatchTimeout, that._acceptMatchTimeout)) return false;
			if(!Document.AreEquals(this._startMissionTimeout, that._startMissionTimeout)) return false;
			if(!Document.AreEquals(this._battleAcknowledgeTimeout, that._battleAcknowledgeTimeout)) return false;
			if(!Document.AreEquals(this._battleJoinTimeout, that._battleJoinTimeout)) return false;
			if(!Document.AreEquals(this._battleLoadTimeout, that._battleLoadTimeout)) return false;
			if(!Document.AreEquals(this._searchStages, that._searchStages)) return false;
			if(!Document.AreEquals(this._forcedBotBattles, that._forcedBotBattles)) return false;
			if(!Document.AreEquals(this._firstPvpBots, that._firstPvpBots)) return false;
			if(!Document.AreEquals(this._firstPvpCar, that._firstPvpCar)) return false;
			if(!Document.AreEquals(this._betRealMoneyStep, that._betRealMoneyStep)) return false;
			if(!Document.AreEquals(this._betMoneyStep, that._betMoneyStep)) return false;
			if(!Document.AreEquals(this._betRealMoneyToMoneyRate, that._betRealMoneyToMoneyRate)) return false;
			if(!Document.AreEquals(this._betBotChance, that._betBotChance)) return false;
			if(!Document.AreEquals(this._betBotRealMoneyMin, that._betBotRealMoneyMin)) return false;
			if(!Document.AreEquals(this._betBotRealMoneyMax, that._betBotRealMoneyMax)) return false;
			if(!Document.AreEquals(this._minimumAiDelay, that._minimumAiDelay)) return false;
			if(!Document.AreEquals(this._maximumAiDelay, that._maximumAiDelay)) return false;

			return true;
		}

		public override int GetHashCode() {
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as MatchmakingSettings);
		}
		
		public int CompareTo(MatchmakingSettings other) {
			if (other == null) return 1;

			return this.Id.CompareTo(other.Id);
		}
		
		public static bool operator ==(MatchmakingSettings value1, MatchmakingSettings value2) {
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=(MatchmakingSettings value1, MatchmakingSettings value2) {
			return !object.Equals(value1, value2);
		}

		int ComputeHashCode() {
			unchecked {
				return this.GetType().Name.GetHashCode()
				+ Document.GetHashCodeFor(this._id)
				+ Document.GetHashCodeFor(this._botSpawnThreshold)
				+ Document.GetHashCodeFor(this._botSpawnCooldown)
				+ Document.GetHashCodeFor(this._acceptMatchTimeout)
				+ Document.GetHashCodeFor(this._startMissionTimeout)
				+ Document.GetHashCodeFor(this._battleAcknowledgeTimeout)
				+ Document.GetHashCodeFor(this._battleJoinTimeout)
				+ Document.GetHashCodeFor(this._battleLoadTimeout)
				+ Document.GetHashCodeFor(this._searchStages)
				+ Document.GetHashCodeFor(this._forcedBotBattles)
				+ Document.GetHashCodeFor(this._firstPvpBots)
				+ Document.GetHashCodeFor(this._firstPvpCar)
				+ Document.GetHashCodeFor(this._betRealMoneyStep)
				+ Document.GetHashCodeFor(this._betMoneyStep)
				+ Document.GetHashCodeFor(this._betRealMoneyToMoneyRate)
				+ Document.GetHashCodeFor(this._betBotChance)
				+ Document.GetHashCodeFor(this._betBotRealMoneyMin)
				+ Document.GetHashCodeFor(this._betBotRealMoneyMax)
				+ Document.GetHashCodeFor(this._minimumAiDelay)
				+ Document.GetHashCodeFor(this._maximumAiDelay);
			}
		}
		
		public override string ToString() {
			var builder = new StringBuilder();
			builder
				.Append("Id: ").Append(this._id).Append(", ")
				.Append("Bot Spawn Threshold: ").Append(this._botSpawnThreshold).Append(", ")
				.Append("Bot Spawn Cooldown: ").Append(this._botSpawnCooldown).Append(", ")
				.Append("Accept Match Timeout: ").Append(this._acceptMatchTimeout).Append(", ")
				.Append("Start Mission Timeout: ").Append(this._startMissionTimeout).Append(", ")
				.Append("Battle Acknowledge Timeout: ").Append(this._battleAcknowledgeTimeout).Append(", ")
				.Append("Battle Join Timeout: ").Append(this._battleJoinTimeout).Append(", ")
				.Append("Battle Load Timeout: ").Append(this._battleLoadTimeout).Append(", ")
				.Append("Search Stages: ").Append(this._searchStages).Append(", ")
				.Append("Forced Bot Battles: ").Append(this._forcedBotBattles).Append(", ")
				.Append("First Pvp Bots: ").Append(this._firstPvpBots).Append(", ")
				.Append("First Pvp Car: ").Append(this._firstPvpCar).Append(", ")
				.Append("Bet Real Money Step: ").Append(this._betRealMoneyStep).Append(", ")
				.Append("Bet Money Step: ").Append(this._betMoneyStep).Append(", ")
				.Append("Bet Real Money To Money Rate: ").Append(this._betRealMoneyToMoneyRate).Append(", ")
				.Append("Bet Bot Chance: ").Append(this._betBotChance).Append(", ")
				.Append("Bet Bot Real Money Min: ").Append(this._betBotRealMoneyMin).Append(", ")
				.Append("Bet Bot Real Money Max: ").Append(this._betBotRealMoneyMax).Append(", ")
				.Append("Minimum Ai Delay: ").Append(this._minimumAiDelay).Append(", ")
				.Append("Maximum Ai Delay: ").Append(this._maximumAiDelay).Append(", ")
			;
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}

}
#pragma warning restore 660,661
