using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A single-player mission: the mission, its rewards for the first and later passes, the enemy car.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class SingleMissionTemplate : Document
	{
		private readonly string _id;
		private readonly DocumentReference<MissionTemplate> _mission;
		private readonly ReadOnlyList<ItemDrop> _firstReward;
		private readonly ReadOnlyList<ItemDrop> _secondReward;
		private readonly DocumentReference<CarTemplate> _enemyCar;

		public string Id { get { return _id; } }
		public MissionTemplate Mission { get { return _mission != null ? _mission.Value : null; } }
		public ReadOnlyList<ItemDrop> FirstReward { get { return _firstReward; } }
		public ReadOnlyList<ItemDrop> SecondReward { get { return _secondReward; } }
		public CarTemplate EnemyCar { get { return _enemyCar != null ? _enemyCar.Value : null; } }

		public SingleMissionTemplate(string id, DocumentReference<MissionTemplate> mission, ReadOnlyList<ItemDrop> firstReward, ReadOnlyList<ItemDrop> secondReward, DocumentReference<CarTemplate> enemyCar)
		{
			this._id = id;
			this._mission = mission;
			this._firstReward = firstReward;
			EmptyIfNull(ref this._firstReward);
			this._secondReward = secondReward;
			EmptyIfNull(ref this._secondReward);
			this._enemyCar = enemyCar;
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
			if (_mission != null) { _mission.Resolve(gameData.FindDocument); }
			if (_enemyCar != null) { _enemyCar.Resolve(gameData.FindDocument); }
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
			foreach (var document in _firstReward) { document.Apply(visitor); }
			foreach (var document in _secondReward) { document.Apply(visitor); }
		}

		public override string ToString()
		{
			return "SingleMissionTemplate " + _id;
		}
	}
}
