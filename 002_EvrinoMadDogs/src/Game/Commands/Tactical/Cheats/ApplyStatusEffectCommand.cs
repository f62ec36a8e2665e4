/*
 * Cheat command that gives an existing entity a bare status through an effect built on the spot.
 * Commit sets the world as the source, no attribute, instant application and addition. It then
 * copies the requested status, duration and duration units and adds the effect like any other.
 */
using System;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats
{
	public sealed class ApplyStatusEffectCommand : CheatCommand
	{
		//-----Parameters-----
		//Using stuff or playcard ID.
		public Int32 StuffOrPlaycardId { get; set; }
		//Status.
		public EffectStatus Status { get; set; }
		//Duration.
		public Int32? Duration { get; set; }
		//Duration units.
		public EntityEvent DurationUnits { get; set; }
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
			// Duration stays nullable and is passed on unchanged. Status may hold several flags at
			// once, since EffectStatus is combined bitwise.
			Effect effect = new Effect
			{
				Source = Identity.World,
				Attribute = EffectAttribute.None,
				ApplicationTime = EffectApplicationTime.Instant,
				ApplicationMethod = EffectApplicationMethod.Addition,
				Status = Status,
				DurationUnits = DurationUnits,
				Duration = Duration,
			};
			Effects.AddEffect(stuffOrPlaycard, effect, context);
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}, Status: {2}, Duration: {3}, Duration Units: {4}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId,
				Status,
				Duration,
				DurationUnits);
		}
	}
}
