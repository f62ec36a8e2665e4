using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A player level: the experience needed to reach the next one.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class LevelTemplate : Document
	{
		private readonly int _id;
		private readonly int _experienceForNextLevel;

		public int Id { get { return _id; } }
		public int ExperienceForNextLevel { get { return _experienceForNextLevel; } }

		public LevelTemplate(int id, int experienceForNextLevel)
		{
			this._id = id;
			this._experienceForNextLevel = experienceForNextLevel;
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
			return "LevelTemplate " + _id;
		}
	}
}
