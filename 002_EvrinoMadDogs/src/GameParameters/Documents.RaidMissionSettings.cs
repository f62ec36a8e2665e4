using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Raid mission settings.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class RaidMissionSettings : Document
	{
		private readonly int _id;
		private readonly TimeSpan _updatePeriod;
		private readonly float _facilitatedSquadPowerMultiplier;
		private readonly ReadOnlyList<ItemDrop> _additionalReward;
		private readonly ItemWithQuantity _shortMissionReplacementCost;
		private readonly ItemWithQuantity _mediumMissionReplacementCost;
		private readonly ItemWithQuantity _longMissionReplacementCost;

		public int Id { get { return _id; } }
		public TimeSpan UpdatePeriod { get { return _updatePeriod; } }
		public float FacilitatedSquadPowerMultiplier { get { return _facilitatedSquadPowerMultiplier; } }
		public ReadOnlyList<ItemDrop> AdditionalReward { get { return _additionalReward; } }
		public ItemWithQuantity ShortMissionReplacementCost { get { return _shortMissionReplacementCost; } }
		public ItemWithQuantity MediumMissionReplacementCost { get { return _mediumMissionReplacementCost; } }
		public ItemWithQuantity LongMissionReplacementCost { get { return _longMissionReplacementCost; } }

		public RaidMissionSettings(int id, TimeSpan updatePeriod, float facilitatedSquadPowerMultiplier, ReadOnlyList<ItemDrop> additionalReward, ItemWithQuantity shortMissionReplacementCost, ItemWithQuantity mediumMissionReplacementCost, ItemWithQuantity longMissionReplacementCost)
		{
			this._id = id;
			this._updatePeriod = updatePeriod;
			this._facilitatedSquadPowerMultiplier = facilitatedSquadPowerMultiplier;
			this._additionalReward = additionalReward;
			EmptyIfNull(ref this._additionalReward);
			this._shortMissionReplacementCost = shortMissionReplacementCost;
			this._mediumMissionReplacementCost = mediumMissionReplacementCost;
			this._longMissionReplacementCost = longMissionReplacementCost;
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
			foreach (var document in _additionalReward) { document.Apply(visitor); }
			if (_shortMissionReplacementCost != null) { _shortMissionReplacementCost.Apply(visitor); }
			if (_mediumMissionReplacementCost != null) { _mediumMissionReplacementCost.Apply(visitor); }
			if (_longMissionReplacementCost != null) { _longMissionReplacementCost.Apply(visitor); }
		}

		public override string ToString()
		{
			return "RaidMissionSettings " + _id;
		}
	}
}
