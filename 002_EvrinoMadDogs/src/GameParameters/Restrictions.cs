using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Player level bounds (both included); a missing bound does not restrict.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class Restrictions : Document
	{
		private readonly int _id;
		private readonly int? _levelMin;
		private readonly int? _levelMax;

		public int Id { get { return _id; } }
		public int? LevelMin { get { return _levelMin; } }
		public int? LevelMax { get { return _levelMax; } }

		public Restrictions(int id, int? levelMin, int? levelMax)
		{
			this._id = id;
			this._levelMin = levelMin;
			this._levelMax = levelMax;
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
		}

		public override string ToString()
		{
			return "Restrictions " + _id;
		}
	}
}
