/*
 * Weapon queries on a playcard: melee-only detection, whether its action points and ammunition
 * allow an attack, and how far its reachable points extend.
 */
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Helpers
{
	public static class PlaycardHelper
	{
		public static bool IsMeleePlaycard(this EntityInfo playcard)
		{
			return playcard.MeleeWeapon != null && playcard.RangedWeapon == null;
		}
		
		public static bool CanUseWeapon(this EntityInfo playacard)
		{
			return CanUseWeapon(playacard, playacard.Activity.ActionPoints);
		}
		
		public static bool CanUseWeapon(this EntityInfo playacard, int playerPoints)
		{
			if (IsMeleePlaycard(playacard))
				return playacard.MeleeWeapon.UseCost <= playerPoints;
			
			// A null ranged weapon makes this comparison false, so the method returns false. A weapon
			// without a magazine never runs dry.
			if (playacard.RangedWeapon?.UseCost <= playerPoints)
				return playacard.WeaponMagazine == null || playacard.WeaponMagazine.ShotsLeft > 0;
			
			return false;
		}

		/// <summary>
		/// Compares squared distances and takes a single square root at the end, so this is the
		/// distance to the farthest point. An offset of (3,4) gives 5, and an empty set gives 0.
		/// </summary>
		public static float GetWeaponDistance(this EntityInfo playacard, HashSet<Point> getPoints)
		{
			float distance = 0;
			Point playerPos = playacard.Position.ToPoint();
			foreach (Point point in getPoints)
			{
				float magnitude = (point - playerPos).GetSqrMagnitude();
				if (distance < magnitude)
					distance = magnitude;
			}
			return (float)Math.Sqrt(distance);
		}
	}
}
