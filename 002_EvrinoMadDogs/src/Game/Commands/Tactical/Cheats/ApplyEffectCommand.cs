/*
 * Cheat command that adds a given effect to a stuff or playcard entity found by its id. The only
 * condition is that the entity exists. ToString lists the command name, the id and the effect.
 */
using System;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats
{
	public sealed class ApplyEffectCommand : CheatCommand
	{
		//-----Parameters-----
		//Used to check in conditions whether user exists.
		public Int32 StuffOrPlaycardId { get; set; }
		//Effect to apply.
		public Effect Effect { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Continue);
			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			// Find is used without a null check and relies on the existence condition above.
			BattleEntity stuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			Effects.AddEffect(stuffOrPlaycard, Effect, context);
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}, Effect: {2}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId,
				Effect);
		}
	}
}
