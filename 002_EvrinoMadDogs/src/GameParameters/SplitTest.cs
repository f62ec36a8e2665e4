using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Evrino.MadDogs;
using System.Collections.ObjectModel;
using System.Linq;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{

	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class SplitTest : Document, IEquatable<SplitTest>, IComparable, IComparable<SplitTest>
	{
		private readonly int hashCode;

		private readonly string _id;
		private readonly SplitTestEntryConditionExpression _entryCondition;
		private readonly int _groupSize;
		private readonly DateTime _startDate;
		private readonly DateTime? _endDate;
		private readonly bool _forceEnd;
		private readonly ReadOnlyList<SplitTestGroup> _groups;

		public bool IsActive
		{
			get { return !ForceEnd && (EndDate ?? DateTime.MaxValue) > DateTime.UtcNow && StartDate <= DateTime.UtcNow; }
		}

		public bool IsEnded
		{
			get { return ForceEnd || (EndDate ?? DateTime.MaxValue) <= DateTime.UtcNow; }
		}

		public static bool TestIsEnded(GameData gameData, string testId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (string.IsNullOrEmpty(testId))
				throw new ArgumentNullException("testId");
			return !gameData.HasSplitTest(testId) || gameData.GetSplitTest(testId).IsEnded;
		}

		public static ReadOnlyCollection<SplitTest> GetActiveSplitTests(GameData gameData)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			return gameData.GetSplitTests(false).Where(t => t.IsActive).ToList().AsReadOnly();
		}

		public static ReadOnlyCollection<SplitTest> GetEndedSplitTests(GameData gameData)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			return gameData.GetSplitTests(false).Where(t => t.IsEnded).ToList().AsReadOnly();
		}

		public string Id
		{
			get
			{
				return this._id;
			}
		}
		public SplitTestEntryConditionExpression EntryCondition
		{
			get
			{
				return this._entryCondition;
			}
		}
		public int GroupSize
		{
			get
			{
				return this._groupSize;
			}
		}
		public DateTime StartDate
		{
			get
			{
				return this._startDate;
			}
		}
		public DateTime? EndDate
		{
			get
			{
				return this._endDate;
			}
		}
		public bool ForceEnd
		{
			get
			{
				return this._forceEnd;
			}
		}
		public ReadOnlyList<SplitTestGroup> Groups
		{
			get
			{
				return this._groups;
			}
		}

		public SplitTest(string id, Dictionary<string, object> entryCondition, int groupSize, DateTime startDate, DateTime? endDate, bool forceEnd, ReadOnlyList<SplitTestGroup> groups)
		{
			this._id = id;
			this._entryCondition = Document.CreateFormula(entryCondition, (SyntaxTreeNode n) => new SplitTestEntryConditionExpression(n), "SplitTest", "EntryCondition", this._id);
			this._groupSize = groupSize;
			this._startDate = startDate;
			this._endDate = endDate;
			this._forceEnd = forceEnd;
			this._groups = groups;
			Document.EmptyIfNull(ref this._groups);
			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, System.String languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData");
			if (languageId == null) throw new System.ArgumentNullException("languageId");

			this.SetLanguage(languageId);

			if (this._entryCondition != null)
			{
				this._entryCondition.Context.@this = this;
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

			for (var i = 0; i < this._groups.Count; i++)
			{
				this._groups[i].Apply(visitor);
			}
		}

		public bool Equals(SplitTest other)
		{
			return Object.Equals(this, other);
		}

		public override bool Equals(Object value)
		{
			if (!(value is SplitTest)) return false;
			else if (Object.ReferenceEquals(this, value)) return true;
			else if (value == null) return false;
			var other = (SplitTest)value;
			return
				this.GetHashCode() == other.GetHashCode() &&
				Document.AreEquals(this._id, other._id) &&
				Document.AreEquals(this._entryCondition, other._entryCondition) &&
				Document.AreEquals(this._groupSize, other._groupSize) &&
				Document.AreEquals(this._startDate, other._startDate) &&
				Document.AreEquals(this._endDate, other._endDate) &&
				Document.AreEquals(this._forceEnd, other._forceEnd) &&
				Document.AreEquals(this._groups, other._groups) &&
				true;
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as SplitTest);
		}

		public int CompareTo(SplitTest other)
		{
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==(SplitTest value1, SplitTest value2)
		{
			return Object.Equals(value1, value2);
		}

		public static bool operator !=(SplitTest value1, SplitTest value2)
		{
			return !Object.Equals(value1, value2);
		}

		int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(this._id) +
				Document.GetHashCodeFor(this._entryCondition) +
				Document.GetHashCodeFor(this._groupSize) +
				Document.GetHashCodeFor(this._startDate) +
				Document.GetHashCodeFor(this._endDate) +
				Document.GetHashCodeFor(this._forceEnd) +
				Document.GetHashCodeFor(this._groups) +
				0;
		}

		public override String ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Entry Condition: ").Append(this._entryCondition).Append(", ");
			sb.Append("Group Size: ").Append(this._groupSize).Append(", ");
			sb.Append("Start Date: ").Append(this._startDate).Append(", ");
			sb.Append("End Date: ").Append(this._endDate).Append(", ");
			sb.Append("Force End: ").Append(this._forceEnd).Append(", ");
			sb.Append("Groups: ").Append(this._groups).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}
