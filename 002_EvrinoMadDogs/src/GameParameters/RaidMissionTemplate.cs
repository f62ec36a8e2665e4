using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A raid mission: the mission, who may get it, its tier, its reward, the enemy car.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class RaidMissionTemplate : Document
	{
		private readonly string _id;
		private readonly DocumentReference<MissionTemplate> _mission;
		private readonly Restrictions _restrictions;
		private readonly RaidMissionTier _tier;
		private readonly ReadOnlyList<ItemWithQuantity> _reward;
		private readonly DocumentReference<CarTemplate> _enemyCar;

		public string Id { get { return _id; } }
		public MissionTemplate Mission { get { return _mission != null ? _mission.Value : null; } }
		public Restrictions Restrictions { get { return _restrictions; } }
		public RaidMissionTier Tier { get { return _tier; } }
		public ReadOnlyList<ItemWithQuantity> Reward { get { return _reward; } }
		public CarTemplate EnemyCar { get { return _enemyCar != null ? _enemyCar.Value : null; } }

		public RaidMissionTemplate(string id, DocumentReference<MissionTemplate> mission, Restrictions restrictions, RaidMissionTier tier, ReadOnlyList<ItemWithQuantity> reward, DocumentReference<CarTemplate> enemyCar)
		{
			this._id = id;
			this._mission = mission;
			this._restrictions = restrictions;
			this._tier = tier;
			this._reward = reward;
			EmptyIfNull(ref this._reward);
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
			if (_restrictions != null) { _restrictions.Apply(visitor); }
			foreach (var document in _reward) { document.Apply(visitor); }
		}

		public override string ToString()
		{
			return "RaidMissionTemplate " + _id;
		}
	}
}
