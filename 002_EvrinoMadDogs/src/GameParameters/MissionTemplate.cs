using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A mission: its kind and its drop reward.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class MissionTemplate : Document
	{
		private readonly string _id;
		private readonly MissionType _type;
		private readonly ReadOnlyList<ItemDrop> _reward;

		public string Id { get { return _id; } }
		public MissionType Type { get { return _type; } }
		public ReadOnlyList<ItemDrop> Reward { get { return _reward; } }

		public MissionTemplate(string id, MissionType type, ReadOnlyList<ItemDrop> reward)
		{
			this._id = id;
			this._type = type;
			this._reward = reward;
			EmptyIfNull(ref this._reward);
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
			foreach (var document in _reward) { document.Apply(visitor); }
		}

		public override string ToString()
		{
			return "MissionTemplate " + _id;
		}
	}
}
