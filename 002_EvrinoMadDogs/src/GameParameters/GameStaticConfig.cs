using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using System.Security;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using GameDevWare.Dynamic.Expressions;
using System.Dynamic;
using _Expr_ = System.Linq.Expressions.Expression;

namespace Evrino.MadDogs.GameParameters {
	////////////////////////////////////////////////////////////////////////////////
	//
	// Document classes
	//

	///<summary>
	/// Describe buff coefficient.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class BuffCoefficient : Document, IEquatable<BuffCoefficient>, IComparable, IComparable<BuffCoefficient> {
		private readonly int hashCode;
		private readonly CoefficientId _id;
		private readonly float _minimumValue;
		private readonly float _maximumValue;
		private readonly CombinationMethod _combinationMethod;

		public CoefficientId Id { get { return this._id; } }
		public float MinimumValue { get { return this._minimumValue; } }
		public float MaximumValue { get { return this._maximumValue; } }
		public CombinationMethod CombinationMethod { get { return this._combinationMethod; } }

		public BuffCoefficient(
		  CoefficientId id
		, float minimumValue
		, float maximumValue
		, CombinationMethod combinationMethod
		) {

			this._id = id;
			this._minimumValue = minimumValue;
			this._maximumValue = maximumValue;
			this._combinationMethod = combinationMethod;

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(BuffCoefficient other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is BuffCoefficient == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			BuffCoefficient other = (BuffCoefficient)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._minimumValue, other._minimumValue) &&
				AreEquals(this._maximumValue, other._maximumValue) &&
				AreEquals(this._combinationMethod, other._combinationMethod)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as BuffCoefficient);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(BuffCoefficient other) {
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}


		public static bool operator ==(BuffCoefficient value1, BuffCoefficient value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(BuffCoefficient value1, BuffCoefficient value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._minimumValue) +
				GetHashCodeFor(this._maximumValue) +
				GetHashCodeFor(this._combinationMethod);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Minimum Value: ").Append(this._minimumValue).Append(", ");
			s.Append("Maximum Value: ").Append(this._maximumValue).Append(", ");
			s.Append("Combination Method: ").Append(this._combinationMethod).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Stores rewared and cost of daily quest. Auto generated.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class DailyQuestCostRewardTemplate : Document, IEquatable<DailyQuestCostRewardTemplate>, IComparable, IComparable<DailyQuestCostRewardTemplate> {
		private readonly int hashCode;
		private readonly int _id;
		private readonly ReadOnlyList<ItemWithQuantity> _cost;
		private readonly ReadOnlyList<Reward> _fixedRewards;
		private readonly int _randomRewardsCount;
		private readonly ReadOnlyList<ItemDrop> _randomRewards;

		public int Id { get { return this._id; } }
		public ReadOnlyList<ItemWithQuantity> Cost { get { return this._cost; } }
		public ReadOnlyList<Reward> FixedRewards { get { return this._fixedRewards; } }
		public int RandomRewardsCount { get { return this._randomRewardsCount; } }
		public ReadOnlyList<ItemDrop> RandomRewards { get { return this._randomRewards; } }

		public DailyQuestCostRewardTemplate(
		  int id
		, ReadOnlyList<ItemWithQuantity> cost
		, ReadOnlyList<Reward> fixedRewards
		, int randomRewardsCount
		, ReadOnlyList<ItemDrop> randomRewards
		) {

			this._id = id;
			this._cost = cost;
			EmptyIfNull(ref this._cost);
			this._fixedRewards = fixedRewards;
			EmptyIfNull(ref this._fixedRewards);
			this._randomRewardsCount = randomRewardsCount;
			this._randomRewards = randomRewards;
			EmptyIfNull(ref this._randomRewards);

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			for (var i = 0; i < this._cost.Count; i++) {
				this._cost[i].Apply(visitor);
			}
			for (var i = 0; i < this._fixedRewards.Count; i++) {
				this._fixedRewards[i].Apply(visitor);
			}
			for (var i = 0; i < this._randomRewards.Count; i++) {
				this._randomRewards[i].Apply(visitor);
			}
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(DailyQuestCostRewardTemplate other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is DailyQuestCostRewardTemplate == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			DailyQuestCostRewardTemplate other = (DailyQuestCostRewardTemplate)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._cost, other._cost) &&
				AreEquals(this._fixedRewards, other._fixedRewards) &&
				AreEquals(this._randomRewardsCount, other._randomRewardsCount) &&
				AreEquals(this._randomRewards, other._randomRewards)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as DailyQuestCostRewardTemplate);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(DailyQuestCostRewardTemplate other) {
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}


		public static bool operator ==(DailyQuestCostRewardTemplate value1, DailyQuestCostRewardTemplate value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(DailyQuestCostRewardTemplate value1, DailyQuestCostRewardTemplate value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._cost) +
				GetHashCodeFor(this._fixedRewards) +
				GetHashCodeFor(this._randomRewardsCount) +
				GetHashCodeFor(this._randomRewards);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Cost: ").Append(this._cost).Append(", ");
			s.Append("Fixed Rewards: ").Append(this._fixedRewards).Append(", ");
			s.Append("Random Rewards Count: ").Append(this._randomRewardsCount).Append(", ");
			s.Append("Random Rewards: ").Append(this._randomRewards).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Represents cross promo action data. Auto generated.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CrossPromoAction : Document, IEquatable<CrossPromoAction>, IComparable, IComparable<CrossPromoAction> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly string _actionParamName;
		private readonly string _actionParamValue;
		private readonly CrossPromoActionEventHandlerExpression _eventHandler;
		private readonly int _countToComplete;

		public string Id { get { return this._id; } }
		public string ActionParamName { get { return this._actionParamName; } }
		public string ActionParamValue { get { return this._actionParamValue; } }
		public CrossPromoActionEventHandlerExpression EventHandler { get { return this._eventHandler; } }
		public int CountToComplete { get { return this._countToComplete; } }

		public CrossPromoAction(
		  string id
		, string actionParamName
		, string actionParamValue
		, Dictionary<string, object> eventHandler
		, int countToComplete
		) {

			this._id = id;
			this._actionParamName = actionParamName;
			this._actionParamValue = actionParamValue;
			this._eventHandler = CreateFormula(eventHandler, (SyntaxTreeNode n) => new CrossPromoActionEventHandlerExpression(n), "CrossPromoAction", "EventHandler", this._id);
			this._countToComplete = countToComplete;

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);

			if (this._eventHandler != null) {
				this._eventHandler.Context.@this = this;
			}
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(CrossPromoAction other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is CrossPromoAction == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			CrossPromoAction other = (CrossPromoAction)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._actionParamName, other._actionParamName) &&
				AreEquals(this._actionParamValue, other._actionParamValue) &&
				AreEquals(this._eventHandler, other._eventHandler) &&
				AreEquals(this._countToComplete, other._countToComplete)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as CrossPromoAction);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(CrossPromoAction other) {
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}


		public static bool operator ==(CrossPromoAction value1, CrossPromoAction value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(CrossPromoAction value1, CrossPromoAction value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._actionParamName) +
				GetHashCodeFor(this._actionParamValue) +
				GetHashCodeFor(this._eventHandler) +
				GetHashCodeFor(this._countToComplete);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Action Param Name: ").Append(this._actionParamName).Append(", ");
			s.Append("Action Param Value: ").Append(this._actionParamValue).Append(", ");
			s.Append("Event Handler: ").Append(this._eventHandler).Append(", ");
			s.Append("Count To Complete: ").Append(this._countToComplete).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Chest drop slot. Auto generated.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class ChestDropSlot : Document, IEquatable<ChestDropSlot>, IComparable, IComparable<ChestDropSlot> {
		private readonly int hashCode;
		private readonly int _id;
		private readonly int _chance;
		private readonly ReadOnlyList<ItemDrop> _drop;

		public int Id { get { return this._id; } }
		public int Chance { get { return this._chance; } }
		public ReadOnlyList<ItemDrop> Drop { get { return this._drop; } }

		public ChestDropSlot(
		  int id
		, int chance
		, ReadOnlyList<ItemDrop> drop
		) {

			this._id = id;
			this._chance = chance;
			this._drop = drop;
			EmptyIfNull(ref this._drop);

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			for (var i = 0; i < this._drop.Count; i++) {
				this._drop[i].Apply(visitor);
			}
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(ChestDropSlot other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is ChestDropSlot == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			ChestDropSlot other = (ChestDropSlot)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._chance, other._chance) &&
				AreEquals(this._drop, other._drop)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as ChestDropSlot);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(ChestDropSlot other) {
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}


		public static bool operator ==(ChestDropSlot value1, ChestDropSlot value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(ChestDropSlot value1, ChestDropSlot value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._chance) +
				GetHashCodeFor(this._drop);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Chance: ").Append(this._chance).Append(", ");
			s.Append("Drop: ").Append(this._drop).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Describe active split-test group parameters.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class SplitTestGroup : Document, IEquatable<SplitTestGroup>, IComparable, IComparable<SplitTestGroup> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly ReadOnlyList<Buff> _buffs;

		public string Id { get { return this._id; } }
		public ReadOnlyList<Buff> Buffs { get { return this._buffs; } }

		public SplitTestGroup(
		  string id
		, ReadOnlyList<Buff> buffs
		) {

			this._id = id;
			this._buffs = buffs;
			EmptyIfNull(ref this._buffs);

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			for (var i = 0; i < this._buffs.Count; i++) {
				this._buffs[i].Apply(visitor);
			}
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(SplitTestGroup other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is SplitTestGroup == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			SplitTestGroup other = (SplitTestGroup)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._buffs, other._buffs)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as SplitTestGroup);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(SplitTestGroup other) {
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}


		public static bool operator ==(SplitTestGroup value1, SplitTestGroup value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(SplitTestGroup value1, SplitTestGroup value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._buffs);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Buffs: ").Append(this._buffs).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Represents NPC. Auto generated.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class Npc : Document, IEquatable<Npc>, IComparable, IComparable<Npc> {
		private readonly int hashCode;
		private readonly int _id;
		private readonly LocalizedString _name;
		private readonly DocumentReference<PlaycardIconSet> _iconSet;

		public int Id { get { return this._id; } }
		public string Name { get { return (this._name != null ? this._name.Value : null); } }
		public PlaycardIconSet IconSet { get { return (this._iconSet != null ? this._iconSet.Value : null); } }

		public Npc(
		  int id
		, LocalizedString name
		, DocumentReference<PlaycardIconSet> iconSet
		) {

			this._id = id;
			this._name = name;
			this._iconSet = iconSet;

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);

			if (this._iconSet != null) {
				this._iconSet.Resolve(gameData.FindDocument);
			}
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");
			if (this._name != null) this._name.SetLanguage(languageId);
		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(Npc other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is Npc == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			Npc other = (Npc)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._name, other._name) &&
				AreEquals(this._iconSet, other._iconSet)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as Npc);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(Npc other) {
			if (other == null) return 1;
			return this.Id.CompareTo(other.Id);
		}


		public static bool operator ==(Npc value1, Npc value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(Npc value1, Npc value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._name) +
				GetHashCodeFor(this._iconSet);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Name: ").Append((string)this._name).Append(", ");
			s.Append("Icon Set: ").Append(this._iconSet).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Cross promo callback skeleton. Auto generated.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CrossPromoCallback : Document, IEquatable<CrossPromoCallback>, IComparable, IComparable<CrossPromoCallback> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly string _externalCrossPromoId;
		private readonly string _callbackUrl;
		private readonly CallbackHttpMethodType _callbackHttpMethod;
		private readonly string _externalAccountParamName;
		private readonly string _crossPromoParamName;
		private readonly string _additionalQueryString;
		private readonly CrossPromoAction _action;

		public string Id { get { return this._id; } }
		public string ExternalCrossPromoId { get { return this._externalCrossPromoId; } }
		public string CallbackUrl { get { return this._callbackUrl; } }
		public CallbackHttpMethodType CallbackHttpMethod { get { return this._callbackHttpMethod; } }
		public string ExternalAccountParamName { get { return this._externalAccountParamName; } }
		public string CrossPromoParamName { get { return this._crossPromoParamName; } }
		public string AdditionalQueryString { get { return this._additionalQueryString; } }
		public CrossPromoAction Action { get { return this._action; } }

		public CrossPromoCallback(
		  string id
		, string externalCrossPromoId
		, string callbackUrl
		, CallbackHttpMethodType callbackHttpMethod
		, string externalAccountParamName
		, string crossPromoParamName
		, string additionalQueryString
		, CrossPromoAction action
		) {

			this._id = id;
			this._externalCrossPromoId = externalCrossPromoId;
			this._callbackUrl = callbackUrl;
			this._callbackHttpMethod = callbackHttpMethod;
			this._externalAccountParamName = externalAccountParamName;
			this._crossPromoParamName = crossPromoParamName;
			this._additionalQueryString = additionalQueryString;
			this._action = action;

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			if (this._action != null) {
				this._action.Apply(visitor);
			}
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(CrossPromoCallback other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is CrossPromoCallback == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			CrossPromoCallback other = (CrossPromoCallback)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._externalCrossPromoId, other._externalCrossPromoId) &&
				AreEquals(this._callbackUrl, other._callbackUrl) &&
				AreEquals(this._callbackHttpMethod, other._callbackHttpMethod) &&
				AreEquals(this._externalAccountParamName, other._externalAccountParamName) &&
				AreEquals(this._crossPromoParamName, other._crossPromoParamName) &&
				AreEquals(this._additionalQueryString, other._additionalQueryString) &&
				AreEquals(this._action, other._action)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as CrossPromoCallback);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(CrossPromoCallback other) {
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}


		public static bool operator ==(CrossPromoCallback value1, CrossPromoCallback value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(CrossPromoCallback value1, CrossPromoCallback value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._externalCrossPromoId) +
				GetHashCodeFor(this._callbackUrl) +
				GetHashCodeFor(this._callbackHttpMethod) +
				GetHashCodeFor(this._externalAccountParamName) +
				GetHashCodeFor(this._crossPromoParamName) +
				GetHashCodeFor(this._additionalQueryString) +
				GetHashCodeFor(this._action);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("External Cross Promo Id: ").Append(this._externalCrossPromoId).Append(", ");
			s.Append("Callback Url: ").Append(this._callbackUrl).Append(", ");
			s.Append("Callback Http Method: ").Append(this._callbackHttpMethod).Append(", ");
			s.Append("External Account Param Name: ").Append(this._externalAccountParamName).Append(", ");
			s.Append("Cross Promo Param Name: ").Append(this._crossPromoParamName).Append(", ");
			s.Append("Additional Query String: ").Append(this._additionalQueryString).Append(", ");
			s.Append("Action: ").Append(this._action).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}

	///<summary>
	/// Skeleton SoundEventAnimation. Auto generated.
	///</summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class SoundEventAnimation : Document, IEquatable<SoundEventAnimation>, IComparable, IComparable<SoundEventAnimation> {
		private readonly int hashCode;
		private readonly string _id;
		private readonly string _name;

		public string Id { get { return this._id; } }
		public string Name { get { return this._name; } }

		public SoundEventAnimation(
		  string id
		, string name
		) {

			this._id = id;
			this._name = name;

			this.hashCode = this.ComputeHashCode();
		}


		/// <summary>
		///  Invoked immediately after objects instantiation.
		/// </summary>
		/// <param name="gameData">Global game data.</param>
		/// <param name="languageId">Locale key.</param>
		protected internal override void Init(GameData gameData, string languageId) {
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}

		/// <summary>
		///  Sets strings according to locale set.
		///  Invoked during load and after language change at runtime.
		/// </summary>
		/// <param name="languageId">Locale key.</param>
		protected internal override void SetLanguage(string languageId) {
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		/// <summary>
		///  Applies a visitor
		/// </summary>
		/// <param name="visitor">Visitor to apply</param>
		protected internal override void Apply(GameData.Visitor visitor) {
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public bool Equals(SoundEventAnimation other) {
		    return this.Equals((object)other);
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to compare with the current object. 
		/// </param>
		///<filterpriority>2</filterpriority>
		public override bool Equals(object value) {
			if (value is SoundEventAnimation == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;

			SoundEventAnimation other = (SoundEventAnimation)value;
			return (
				GetHashCode() == other.GetHashCode() &&
				AreEquals(this._id, other._id) &&
				AreEquals(this._name, other._name)
			);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns></returns>
		///<filterpriority>2</filterpriority>
		public override int GetHashCode() {
			return this.hashCode;
		}
		int IComparable.CompareTo(object obj) {
			return this.CompareTo(obj as SoundEventAnimation);
		}
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance is less than <paramref name="other"/>. Zero This instance is equal to <paramref name="other"/>. Greater than zero This instance is greater than <paramref name="other"/>. 
		/// </returns>
		/// <param name="other">An object to compare with this instance. </param>
		/// <filterpriority>2</filterpriority>
		public int CompareTo(SoundEventAnimation other) {
			if (other == null) return 1;
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}


		public static bool operator ==(SoundEventAnimation value1, SoundEventAnimation value2) {
			return Equals(value1, value2);
		}

		public static bool operator !=(SoundEventAnimation value1, SoundEventAnimation value2) {
			return !Equals(value1, value2);
		}

		private int ComputeHashCode() {
			return 
				this.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._name);
		}


		public override string ToString() {
			var s = new System.Text.StringBuilder();
			s.Append("Id: ").Append(this._id).Append(", ");
			s.Append("Name: ").Append(this._name).Append(", ");
			if (s.Length > 2) s.Length -= 2;
			return s.ToString();
		}
	}
}
