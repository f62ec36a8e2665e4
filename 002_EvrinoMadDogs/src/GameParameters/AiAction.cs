using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// An action the AI may take: its kind, tags, abilities, weight, how it appraises targets and points, and the actions that may follow it.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class AiAction : Document
	{
		private readonly string _id;
		private readonly AiActionType _type;
		private readonly AiActionTags _tags;
		private readonly ReadOnlyList<DocumentReference<AbilityTemplate>> _ability;
		private ReadOnlyList<AbilityTemplate> _ability_Dereferenced;
		private readonly float _weight;
		private readonly AiActionTargetAppraiserExpression _targetAppraiser;
		private readonly AiActionPointSet _pointSet;
		private readonly AiActionPointAppraiserExpression _pointAppraiser;
		private readonly ReadOnlyList<DocumentReference<AiAction>> _continuations;
		private ReadOnlyList<AiAction> _continuations_Dereferenced;

		public string Id { get { return _id; } }
		public AiActionType Type { get { return _type; } }
		public AiActionTags Tags { get { return _tags; } }
		public ReadOnlyList<AbilityTemplate> Ability { get { return DereferenceCollection(_ability, ref _ability_Dereferenced); } }
		public float Weight { get { return _weight; } }
		public AiActionTargetAppraiserExpression TargetAppraiser { get { return _targetAppraiser; } }
		public AiActionPointSet PointSet { get { return _pointSet; } }
		public AiActionPointAppraiserExpression PointAppraiser { get { return _pointAppraiser; } }
		public ReadOnlyList<AiAction> Continuations { get { return DereferenceCollection(_continuations, ref _continuations_Dereferenced); } }

		public AiAction(string id, AiActionType type, AiActionTags tags, ReadOnlyList<DocumentReference<AbilityTemplate>> ability, float weight, Dictionary<string, object> targetAppraiser, AiActionPointSet pointSet, Dictionary<string, object> pointAppraiser, ReadOnlyList<DocumentReference<AiAction>> continuations)
		{
			this._id = id;
			this._type = type;
			this._tags = tags;
			this._ability = ability;
			EmptyIfNull(ref this._ability);
			this._weight = weight;
			this._targetAppraiser = CreateFormula(targetAppraiser, n => new AiActionTargetAppraiserExpression(n, this), nameof(AiAction), nameof(TargetAppraiser), this._id);
			this._pointSet = pointSet;
			this._pointAppraiser = CreateFormula(pointAppraiser, n => new AiActionPointAppraiserExpression(n, this), nameof(AiAction), nameof(PointAppraiser), this._id);
			this._continuations = continuations;
			EmptyIfNull(ref this._continuations);
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
			foreach (var reference in _ability) { reference.Resolve(gameData.FindDocument); }
			foreach (var reference in _continuations) { reference.Resolve(gameData.FindDocument); }
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
		}

		public override string ToString()
		{
			return "AiAction " + _id;
		}
	}
}
