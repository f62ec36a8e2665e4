using System.Collections.Generic;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// A hit pulls the target along the line towards the caster, up to the first blocked cell.
	/// </summary>
	public class CaptureChainAbilityApplier : AttackAbilityApplier
	{
		public CaptureChainAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override void OnHit(ExecutionContext context, BattleEntity victim)
		{
			if (victim.IsDead)
				return;

			var moveGraph = context.Resolve<MoveGraph>();
			var line = moveGraph.GetLine(victim.Position, Source.Position);
			// The path starts at the target's cell and takes the clear cells that follow it.
			var path = new List<Point> { victim.Position };
			for (var i = 1; i < line.Count && line[i] != (Point)Source.Position && moveGraph.IsClear(line[i]); i++)
				path.Add(line[i]);

			if (path.Count > 1)
				TacticalCommand.Common.Pull(victim, Ability, path, context);
		}
	}
}
