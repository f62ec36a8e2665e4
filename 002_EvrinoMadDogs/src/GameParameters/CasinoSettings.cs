using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.GameParameters {
	/// <summary>Generated from 'Source/GameParameters.gdoc'</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CasinoSettings : Document, IEquatable<CasinoSettings>, IComparable, IComparable<CasinoSettings> {
		// Документация смотри в файле GameParameters.gdoc.xml
		private readonly int hashCode;

		private readonly int                                    _id;
		private readonly int                                    _freeRollCount;
		private readonly TimeSpan                               _freeRollsUpdatePeriod;
		private readonly int                                    _advertisementRollCount;
		private readonly TimeSpan                               _advertisementRollsUpdatePeriod;
		private readonly ReadOnlyList<RouletteBet>              _bets;
		private readonly DocumentReference<RouletteBet>         _freeBet;
		private readonly ReadOnlyList<DocumentReference<PlaycardTemplate>> _additionalPlaycardsReward;
		private          ReadOnlyList<PlaycardTemplate>                    _additionalPlaycardsReward_Dereferenced;
		public int Id {
			get { return this._id; }
		}
		public int FreeRollCount {
			get { return this._freeRollCount; }
		}
		public TimeSpan FreeRollsUpdatePeriod {
			get { return this._freeRollsUpdatePeriod; }
		}
		public int AdvertisementRollCount {
			get { return this._advertisementRollCount; }
		}
		public TimeSpan AdvertisementRollsUpdatePeriod {
			get { return this._advertisementRollsUpdatePeriod; }
		}
		public ReadOnlyList<RouletteBet> Bets {
			get { return this._bets; }
		}
		public RouletteBet FreeBet {
			get { return this._freeBet != null ? this._freeBet.Value : null; }
		}
		public ReadOnlyList<PlaycardTemplate> AdditionalPlaycardsReward {
			get { return DereferenceCollection(this._additionalPlaycardsReward, ref this._additionalPlaycardsReward_Dereferenced); }
		}
		public CasinoSettings(int id, int freeRollCount, TimeSpan freeRollsUpdatePeriod, int advertisementRollCount, TimeSpan advertisementRollsUpdatePeriod, ReadOnlyList<RouletteBet> bets, DocumentReference<RouletteBet> freeBet, ReadOnlyList<DocumentReference<PlaycardTemplate>> additionalPlaycardsReward) {
			this._id = id;
			this._freeRollCount = freeRollCount;
			this._freeRollsUpdatePeriod = freeRollsUpdatePeriod;
			this._advertisementRollCount = advertisementRollCount;
			this._advertisementRollsUpdatePeriod = advertisementRollsUpdatePeriod;
			this._bets = bets;
			EmptyIfNull(ref this._bets);
			this._freeBet = freeBet;
			this._additionalPlaycardsReward = additionalPlaycardsReward;
			EmptyIfNull(ref this._additionalPlaycardsReward);
			this.hashCode = this.ComputeHashCode();
		}
		#pragma warning disable 0612
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			#pragma warning restore 0612
			if (this._freeBet != null) {
				this._freeBet.Resolve(gameData.FindDocument);
			}
			foreach (var docReference in this._additionalPlaycardsReward) {
				docReference.Resolve(gameData.FindDocument);
			}
		}
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
		}
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);

			for (var i= 0; i < this._bets.Count; i++) {
				this._bets[i].Apply(visitor);
			}
		}

		public bool Equals(CasinoSettings other) {
			return this.Equals((object)other);
		}

		public override bool Equals(object value) {
			if (!(value is CasinoSettings)) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var another = (CasinoSettings)value;
			return GetHashCode() == another.GetHashCode()
				&& AreEquals(this._id, another._id)
				&& AreEquals(this._freeRollCount, another._freeRollCount)
				&& AreEquals(this._freeRollsUpdatePeriod, another._freeRollsUpdatePeriod)
				&& AreEquals(this._advertisementRollCount, another._advertisementRollCount)
				&& AreEquals(this._advertisementRollsUpdatePeriod, another._advertisementRollsUpdatePeriod)
				&& AreEquals(this._bets, another._bets)
				&& AreEquals(this._freeBet, another._freeBet)
				&& AreEquals(this._additionalPlaycardsReward, another._additionalPlaycardsReward)
				;
		}
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return CompareTo(obj as CasinoSettings);
		}
		public int CompareTo(CasinoSettings other) {
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}
		public static bool operator ==(CasinoSettings value1, CasinoSettings value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(CasinoSettings value1, CasinoSettings value2) {
			return !Equals(value1, value2);
		}

		#pragma warning restore 0612

		private int ComputeHashCode() {
			unchecked {
				return 
				  this.GetType().Name.GetHashCode()
				+ GetHashCodeFor(this._id)
				+ GetHashCodeFor(this._freeRollCount)
				+ GetHashCodeFor(this._freeRollsUpdatePeriod)
				+ GetHashCodeFor(this._advertisementRollCount)
				+ GetHashCodeFor(this._advertisementRollsUpdatePeriod)
				+ GetHashCodeFor(this._bets)
				+ GetHashCodeFor(this._freeBet)
				+ GetHashCodeFor(this._additionalPlaycardsReward)
				;
			}
		}

		public override string ToString() {
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Free Roll Count: ").Append(this._freeRollCount).Append(", ");
			sb.Append("Free Rolls Update Period: ").Append(this._freeRollsUpdatePeriod).Append(", ");
			sb.Append("Advertisement Roll Count: ").Append(this._advertisementRollCount).Append(", ");
			sb.Append("Advertisement Rolls Update Period: ").Append(this._advertisementRollsUpdatePeriod).Append(", ");
			sb.Append("Bets: ").Append(this._bets).Append(", ");
			sb.Append("Free Bet: ").Append(this._freeBet).Append(", ");
			sb.Append("Additional Playcards Reward: ").Append(this._additionalPlaycardsReward).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}
