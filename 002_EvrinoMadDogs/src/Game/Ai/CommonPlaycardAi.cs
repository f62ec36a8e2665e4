/*
 * A stateless singleton that forwards each AI call to the tactical AI chosen by the playcard's
 * class. Each call looks up the playcard template in GameData and asks TacticalHelper for that
 * class's tactical. If the class has none, it uses the one for PlaycardClass.None. No choice is
 * cached, so every call resolves it again.
 */
using System;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Ai.TacticalClass;

namespace Evrino.MadDogs.Game.Ai
{
	public class CommonPlaycardAi : IPlayerAi
	{
		/// <summary>
		/// The constructor is private, so this shared instance is the only one.
		/// </summary>
		public static CommonPlaycardAi Instance { get { return instance; } }
		
		private static readonly CommonPlaycardAi instance = new CommonPlaycardAi();
		
		private CommonPlaycardAi()
		{
		}
		
		/// <summary>
		/// An unknown template id throws rather than falling back. A class with no registered
		/// tactical gets the PlaycardClass.None tactical.
		/// </summary>
		public IPlayerAi GetPlayerAi(EntityInfo playcardInfo, TacticalHelpers tactical)
		{
			GameData gameData = tactical.Resolve<GameData>();
			PlaycardTemplate playcardTemplate;
			if (!gameData.TryGetPlaycardTemplate(playcardInfo.TemplateId, out playcardTemplate))
				throw new Exception("Playcard class not found!");
				
			return TacticalHelper.GetTactical(playcardTemplate.Class) ??
				TacticalHelper.GetTactical(PlaycardClass.None);
		}

		public void DoAction(EntityInfo playcardInfo, TacticalHelpers tactical,
			Func<Command, ExecutionResult<Command>> executeCommandFn, ILog logger, bool agressiveMode = false)
		{
			GetPlayerAi(playcardInfo, tactical).DoAction(playcardInfo, tactical, executeCommandFn, logger, agressiveMode);
		}

		public void OnNoAction(EntityInfo playcardInfo, TacticalHelpers tactical,
			 Func<Command, ExecutionResult<Command>> executeCommandFn, ILog logger, bool agressiveMode = false)
		{
			GetPlayerAi(playcardInfo, tactical).OnNoAction(playcardInfo, tactical, executeCommandFn, logger, agressiveMode);
		}

		
		public void InitAi()
		{
			// Nothing to do.
		}
	}
}
