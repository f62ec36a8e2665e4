using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;

namespace Evrino.MadDogs.Game.Commands.Strategy.Battle
{
	/// <summary>
	/// Outcome of a premium car taken into a battle: its kills and the shells it used.
	/// </summary>
	[Serializable]
	public sealed class PremiumCarResult
	{
		public int ItemId { get; set; }
		public string TemplateId { get; set; }
		public OrderedSet<PlaycardKillResult> Kills { get; set; } = new OrderedSet<PlaycardKillResult>();
		public int MaxShells { get; set; }
		public int UseCount { get; set; }

		public override string ToString()
		{
			return $"Premium Car Id: {ItemId}, Template Id: {TemplateId}, Kills: ({string.Join(", ", (Kills ?? new OrderedSet<PlaycardKillResult>()).Select(k => k.ToString()).ToArray())}), Shells: {UseCount}/{MaxShells}.";
		}
	}
}
