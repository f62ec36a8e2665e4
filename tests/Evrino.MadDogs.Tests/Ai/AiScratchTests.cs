using System;
using System.Linq;
using Evrino.MadDogs.Game.Ai;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Tests.Tactical;
using Xunit;
using Xunit.Abstractions;

namespace Evrino.MadDogs.Tests.Ai
{
	public class AiScratchTests
	{
		private readonly ITestOutputHelper output;
		public AiScratchTests(ITestOutputHelper output) { this.output = output; }

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void Scratch(bool advanceTime)
		{
			var battle = Battle.CreateStarted("Alley");
			var log = new ConsoleLogManager(ConsoleLogManager.Level.Error).GetLogger(typeof(AiScratchTests));
			int rev = 1000, n = 0;
			Func<Command, ExecutionResult<Command>> exec = c => { var r = battle.Executor.Execute(c, "x" + (++rev), advanceTime ? TimeSpan.FromSeconds(++n) : TimeSpan.Zero); if (!(c is Evrino.MadDogs.Game.Commands.Tactical.EndTurnCommand)) output.WriteLine("   " + c + " " + r.IsSuccessful); return r; };
			var tactical = battle.Tactical;
			for (int turn = 0; turn < 40; turn++)
			{
				var team = tactical.Teams.List().Select(t => tactical.Teams.GetTeam(t).Id).First(t => t != TeamId.Neutral && tactical.Teams.Get(t).HasTurn());
				int actions = AiTeamTurn.Play(tactical, team, exec, log);
				output.WriteLine($"round {tactical.Grid.GetMission().Round} team {team}: {actions} actions; HP " + string.Join(",", tactical.Playcards.List().Select(u => u.Team.Id + ":" + u.Health.HitPoints + "@" + u.Position.ToPoint())));
				if (battle.IsDefeated((TeamId)1) || battle.IsDefeated((TeamId)2)) { output.WriteLine("DEFEATED"); break; }
			}
		}
	}
}
