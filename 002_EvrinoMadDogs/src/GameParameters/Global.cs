using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Global settings: what a new player starts with.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class Global : Document
	{
		private readonly int _id;
		private readonly DocumentReference<SquadTemplate> _startingSquad;
		private readonly ReadOnlyList<Reward> _startingItems;
		private readonly int _talentTransmutationCount;
		private readonly GlobalBoostCostFormulaExpression _boostCostFormula;

		public int Id { get { return _id; } }
		public SquadTemplate StartingSquad { get { return _startingSquad != null ? _startingSquad.Value : null; } }
		public ReadOnlyList<Reward> StartingItems { get { return _startingItems; } }
		public int TalentTransmutationCount { get { return _talentTransmutationCount; } }
		/// <summary>
		/// The real money cost of finishing a process now (remainingTimeInSeconds, totalTimeInSeconds → cost).
		/// </summary>
		public GlobalBoostCostFormulaExpression BoostCostFormula { get { return _boostCostFormula; } }

		public Global(int id, DocumentReference<SquadTemplate> startingSquad, ReadOnlyList<Reward> startingItems, int talentTransmutationCount, Dictionary<string, object> boostCostFormula)
		{
			this._id = id;
			this._startingSquad = startingSquad;
			this._startingItems = startingItems;
			EmptyIfNull(ref this._startingItems);
			this._talentTransmutationCount = talentTransmutationCount;
			this._boostCostFormula = CreateFormula(boostCostFormula, n => new GlobalBoostCostFormulaExpression(n), nameof(Global), nameof(BoostCostFormula), this._id);
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
			if (_startingSquad != null) { _startingSquad.Resolve(gameData.FindDocument); }
			if (_boostCostFormula != null) { _boostCostFormula.Context.@this = this; }
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
			foreach (var document in _startingItems) { document.Apply(visitor); }
		}

		public override string ToString()
		{
			return "Global " + _id;
		}
	}
}
