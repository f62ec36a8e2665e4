/*
 * Cheat command that switches AI control of an existing entity. An AI component that is present is
 * removed; otherwise a new one is added.
 */
using System;

using Evrino.MadDogs.Artemis.Utils;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats
{
	public sealed class SwitchAiCommand : CheatCommand
	{
		//-----Parameters-----
		//Using stuff or playcard ID.
		public Int32 StuffOrPlaycardId { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Continue);
			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			BattleEntity stuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			if (stuffOrPlaycard.Ai != null)
			{
				stuffOrPlaycard.Entity.RemoveComponent<AiComponent>();
				// Refresh follows each component change so that the entity systems pick up the
				// entity's new set of components.
				stuffOrPlaycard.Entity.Refresh();
			}
			else
			{
				stuffOrPlaycard.Entity.AddComponent(new AiComponent());
				stuffOrPlaycard.Entity.Refresh();
			}
		}
	}
}
