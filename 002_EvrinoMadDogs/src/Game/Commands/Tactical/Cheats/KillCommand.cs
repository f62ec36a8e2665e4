/*
 * Cheat command that kills an entity. Its conditions check that the entity exists and is not dead.
 * Commit then calls the common kill routine with the world as the killer, and ToString prints the
 * command name and the id.
 */
using System;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats
{
	public sealed class KillCommand : CheatCommand
	{
		//-----Parameters-----
		//Used to check in conditions whether user exists.
		public Int32 StuffOrPlaycardId { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Continue);
			conditions.Add(Check.EntityIsNotDead, StuffOrPlaycardId, OnCheckFailure.Continue);
			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			BattleEntity stuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			Common.Kill(stuffOrPlaycard, Identity.World, context);
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId);
		}
	}
}
