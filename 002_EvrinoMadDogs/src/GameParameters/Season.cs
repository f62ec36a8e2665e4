using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode ("devenv.exe", "0.0.0.0")]
	public sealed class Season : Document, IEquatable<Season>, IComparable, IComparable<Season>
	{
		public League FirstLeague;
		private readonly Int32 hashCode;

		private readonly String _id;
		private readonly String _name;
		private readonly ReadOnlyList<DocumentReference<League>> _leagues;
		private ReadOnlyList<League> _leagues_Dereferenced;
		private readonly DateTime _startDate;
		private readonly TimeSpan _startTime;
		private readonly DateTime _finishDate;
		private readonly TimeSpan _finishTime;
		private readonly ReadOnlyList<ItemWithQuantity> _rewards;
		private readonly DocumentReference<League> _topLeague;
		private readonly Int32 _topPlayersCountForSeasonReward;

		public DateTime Start => StartDate.ToUniversalTime() + StartTime;

		public DateTime Finish => FinishDate.ToUniversalTime() + FinishTime;

		public League FindBestFitLeagueByScore(Int32 score)
		{
			var lastBestLeague = FirstLeague;
			var league = lastBestLeague.PossibleNextLeague;

			while (league?.MinScore <= score)
			{
				lastBestLeague = league;
				league = league.PossibleNextLeague;
			}

			return lastBestLeague;
		}

		public void SetFirstLeague(League firstLeague)
		{
			if (firstLeague == null) throw new ArgumentNullException("firstLeague");
			if (FirstLeague != null) throw new InvalidOperationException("FirstLeague already set");

			FirstLeague = firstLeague;
		}

		public String Id
		{
			get
			{
				return this._id;
			}
		}
		public String Name
		{
			get
			{
				return this._name;
			}
		}
		public ReadOnlyList<League> Leagues
		{
			get
			{
				return Document.DereferenceCollection<League>(this._leagues, ref this._leagues_Dereferenced);
			}
		}
		public DateTime StartDate
		{
			get
			{
				return this._startDate;
			}
		}
		public TimeSpan StartTime
		{
			get
			{
				return this._startTime;
			}
		}
		public DateTime FinishDate
		{
			get
			{
				return this._finishDate;
			}
		}
		public TimeSpan FinishTime
		{
			get
			{
				return this._finishTime;
			}
		}
		public ReadOnlyList<ItemWithQuantity> Rewards
		{
			get
			{
				return this._rewards;
			}
		}
		public League TopLeague
		{
			get
			{
				return this._topLeague != null ? this._topLeague.Value : null;
			}
		}
		public Int32 TopPlayersCountForSeasonReward
		{
			get
			{
				return this._topPlayersCountForSeasonReward;
			}
		}

		public Season(String id, String name, ReadOnlyList<DocumentReference<League>> leagues, DateTime startDate, TimeSpan startTime, DateTime finishDate, TimeSpan finishTime, ReadOnlyList<ItemWithQuantity> rewards, DocumentReference<League> topLeague, Int32 topPlayersCountForSeasonReward)
		{
			this._id = id;
			this._name = name;
			this._leagues = leagues;
			Document.EmptyIfNull(ref this._leagues);
			this._startDate = startDate;
			this._startTime = startTime;
			this._finishDate = finishDate;
			this._finishTime = finishTime;
			this._rewards = rewards;
			Document.EmptyIfNull(ref this._rewards);
			this._topLeague = topLeague;
			this._topPlayersCountForSeasonReward = topPlayersCountForSeasonReward;
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, System.String languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData");
			if (languageId == null) throw new System.ArgumentNullException("languageId");

			this.SetLanguage(languageId);

			// foreach reference
			foreach (var leaguesItem in this._leagues)
			{
				leaguesItem.Resolve(gameData.FindDocument);
			}
			// if reference
			if (this._topLeague != null)
			{
				this._topLeague.Resolve(gameData.FindDocument);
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

			for (var i = 0; i < this._rewards.Count; i++)
			{
				this._rewards[i].Apply(visitor);
			}
		}

		public Boolean Equals(Season other)
		{
			return Object.Equals(this, other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is Season)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;
			var other = (Season)value;
			return 
				this.GetHashCode() == other.GetHashCode() &&
				Document.AreEquals(this._id, other._id) &&
				Document.AreEquals(this._name, other._name) &&
				Document.AreEquals(this._leagues, other._leagues) &&
				Document.AreEquals(this._startDate, other._startDate) &&
				Document.AreEquals(this._startTime, other._startTime) &&
				Document.AreEquals(this._finishDate, other._finishDate) &&
				Document.AreEquals(this._finishTime, other._finishTime) &&
				Document.AreEquals(this._rewards, other._rewards) &&
				Document.AreEquals(this._topLeague, other._topLeague) &&
				Document.AreEquals(this._topPlayersCountForSeasonReward, other._topPlayersCountForSeasonReward) &&
				true;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as Season);
		}

		public Int32 CompareTo(Season other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static Boolean operator ==(Season value1, Season value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(Season value1, Season value2)
		{
			return !Object.Equals(value1, value2);
		}

		Int32 ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(this._id) +
				Document.GetHashCodeFor(this._name) +
				Document.GetHashCodeFor(this._leagues) +
				Document.GetHashCodeFor(this._startDate) +
				Document.GetHashCodeFor(this._startTime) +
				Document.GetHashCodeFor(this._finishDate) +
				Document.GetHashCodeFor(this._finishTime) +
				Document.GetHashCodeFor(this._rewards) +
				Document.GetHashCodeFor(this._topLeague) +
				Document.GetHashCodeFor(this._topPlayersCountForSeasonReward) +
				0;
		}

		public override String ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Name: ").Append(this._name).Append(", ");
			sb.Append("Leagues: ").Append(this._leagues).Append(", ");
			sb.Append("Start Date: ").Append(this._startDate).Append(", ");
			sb.Append("Start Time: ").Append(this._startTime).Append(", ");
			sb.Append("Finish Date: ").Append(this._finishDate).Append(", ");
			sb.Append("Finish Time: ").Append(this._finishTime).Append(", ");
			sb.Append("Rewards: ").Append(this._rewards).Append(", ");
			sb.Append("Top League: ").Append(this._topLeague).Append(", ");
			sb.Append("Top Players Count For Season Reward: ").Append(this._topPlayersCountForSeasonReward).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}
