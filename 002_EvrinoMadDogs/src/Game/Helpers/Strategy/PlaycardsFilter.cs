using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Predicates over playcard item entities. A playcard is busy while its item is occupied
	/// (training, on a mission, in battle) and in the squad while it holds a squad number.
	/// </summary>
	public static class PlaycardsFilter
	{
		public static bool IsBusy([NotNull] Entity playcardEntity)
		{
			return ItemsFilter.IsOccupied(playcardEntity);
		}

		public static bool IsNotBusy([NotNull] Entity playcardEntity)
		{
			return !IsBusy(playcardEntity);
		}

		public static bool IsInSquad([NotNull] Entity playcardEntity)
		{
			if (playcardEntity == null) throw new ArgumentNullException("playcardEntity");
			var playcard = playcardEntity.GetComponent<PlaycardComponent>();
			return playcard != null && playcard.SquadOrdinalNumber > 0;
		}

		public static bool IsNotInSquad([NotNull] Entity playcardEntity)
		{
			return !IsInSquad(playcardEntity);
		}
	}
}
