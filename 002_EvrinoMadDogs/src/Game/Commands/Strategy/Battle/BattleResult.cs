/*
 * A serializable record of how a finished battle went: where and when it ended, score change,
 * completion status and victory type, real money spent, a result per own playcard and per enemy,
 * and an optional premium car result. It holds data only, apart from ToString, which builds one
 * log line from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Battle
{
	/// <summary>
	/// Outcome of a finished battle (campaign mission, multiplayer match or game event level), as
	/// reported by the server to the completing command.
	/// </summary>
	[Serializable]
	public sealed class BattleResult
	{
		public string MapId { get; set; }
		public int Round { get; set; }
		public int Turn { get; set; }
		public int ScoreChange { get; set; }
		public MissionCompletionStatus CompletionStatus { get; set; }
		public MissionVictoryType VictoryType { get; set; }
		public int RealMoneySpent { get; set; }
		/// <summary>
		/// Both sets start empty, but a setter may still assign null. ToString treats a null set as
		/// empty.
		/// </summary>
		public OrderedSet<PlaycardMissionResult> Playcards { get; set; } = new OrderedSet<PlaycardMissionResult>();
		public OrderedSet<PlaycardMissionResult> Enemies { get; set; } = new OrderedSet<PlaycardMissionResult>();
		public PremiumCarResult PremiumCar { get; set; }

		public override string ToString()
		{
			// A null PremiumCar prints as an empty value. RealMoneySpent is not part of this line.
			return $"Map Id: {MapId}, Status: {CompletionStatus}, Round: {Round}, Turn: {Turn}, Score Change: {ScoreChange}, " +
				$"Playcards: {string.Join(", ", (Playcards ?? new OrderedSet<PlaycardMissionResult>()).Select(r => r.ToString()).ToArray())}, " +
				$"Enemies: {string.Join(", ", (Enemies ?? new OrderedSet<PlaycardMissionResult>()).Select(r => r.ToString()).ToArray())}, " +
				$"Victory Type: {VictoryType}, Premium Car: {PremiumCar}";
		}
	}
}
