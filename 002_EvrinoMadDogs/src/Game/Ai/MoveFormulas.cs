/*
 * Rates candidate move points by the damage that living, visible enemies could deal there. Ratings
 * come from a per-thread pool of 5200 reusable MovePointRating objects. ReservePointResults starts
 * a round by rewinding the pool index and dropping the cached list. The list overload then builds
 * ratings for every move point once per round and returns that same list until the next reset.
 * Because slots are reused, ratings from an earlier round are overwritten once the pool rewinds.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai
{
	public static class MoveFormulas
	{
		/// <summary>
		/// The pool, the cache and PoolIndex are all per thread.
		/// </summary>
		[ThreadStatic]
		private static MovePointRating[] PoolPointRating;

		[ThreadStatic]
		private static List<MovePointRating> ratingCache;

		[ThreadStatic]
		private static int PoolIndex;

		/// <summary>
		/// Takes the next pool slot, creating it on first use and clearing reused values. A round
		/// can hand out at most 5200 slots between resets. The list overload never creates the
		/// pool, so ReservePointResults must run on the thread first.
		/// </summary>
		private static MovePointRating AllocPointResult(Point moviePoint)
		{
			if (PoolPointRating[PoolIndex] == null)
				PoolPointRating[PoolIndex] = new MovePointRating();
			PoolPointRating[PoolIndex].ClearValues();
			PoolPointRating[PoolIndex].Position = moviePoint;
			return PoolPointRating[PoolIndex++];
		}

		public static void ReservePointResults()
		{
			// Clearing the cache makes the next list call rebuild. The pool array is kept across
			// rounds.
			ratingCache = null;
			PoolIndex = 0;
			if (PoolPointRating == null)
				PoolPointRating = new MovePointRating[5200];
		}

		public static List<MovePointRating> EvalPointRaiting(EntityInfo person, AiDecisionContext context)
		{
			// A cached list is returned before the arguments are checked, so after the first call
			// in a round the arguments are ignored.
			if (ratingCache != null)
				return ratingCache;
			if (person == null) throw new ArgumentNullException(nameof(person));
			if (context == null) throw new ArgumentNullException(nameof(context));
			ratingCache = CreateMovePointList(context);
			for (int i = 0; i < ratingCache.Count; i++)
				DefineEnemiesVisiblePoints(context, ratingCache[i]);
			return ratingCache;
		}

		/// <summary>
		/// The result is the action points left after walking there. For example, 8 points with a
		/// path cost of 5 gives 3; an unreachable point gives -1.
		/// </summary>
		public static sbyte EvalFreePoint(AiDecisionContext context, MovePointRating destinationPoint)
		{
			var pathCost = context.GetMovieCost(context.Self, destinationPoint.Position);
			if (pathCost == null)
			{
				//Warning, that path to destination position doesn't exist.
				return -1;
			}
			return (sbyte)(context.Self.Activity.ActionPoints - pathCost.Value);
		}

		/// <summary>
		/// Rates one point outside the cached list, but it still uses up a pool slot for the round.
		/// </summary>
		public static MovePointRating EvalPointRaiting(AiDecisionContext context, Point tempPoint)
		{
			if (PoolPointRating == null)
			    ReservePointResults();
			var result = AllocPointResult(tempPoint);
			DefineEnemiesVisiblePoints(context, result);
			return result;
		}

		/// <summary>
		/// Each active enemy adds expected damage to TotalDamageRank. Inside the enemy's attack
		/// points, a directly visible point scores damage × MaxActionPoints / UseCost, so damage
		/// 10, 8 points and cost 4 gives 20. A point seen only on the attack layer scores half the
		/// damage, and anything else scores 0.
		/// </summary>
		private static void DefineEnemiesVisiblePoints(AiDecisionContext context, MovePointRating destinationPoint)
		{
			for (int i = 0; i < context.Enemies.Count; i++)
			{
				var enemyPerson = context.Enemies[i];
				if (enemyPerson.IsHidden || enemyPerson.IsStunned || enemyPerson.IsDead) continue;

				var AttackRange = context.EnsureGetAttackPoints(enemyPerson);
				bool IsVisibilityPersonPoint = context.IsVisibilityPerson(enemyPerson.Position.ToPoint(), destinationPoint.Position);
				float DistancePersonPoint = Point.Distance(enemyPerson.Position.ToPoint(), destinationPoint.Position);
				if (AttackRange.Contains(destinationPoint.Position))
				{
					float damage = 0;
					if (IsVisibilityPersonPoint)
					{
						damage = Convert.ToSingle((enemyPerson.GetWeaponDamage() * enemyPerson.Activity.MaxActionPoints) / enemyPerson.GetWeapon().UseCost);
					}
					else
					{
						if (context.IsVisibility(enemyPerson.Position.ToPoint(), destinationPoint.Position, ZoneLayer.Attack))
							damage = Convert.ToSingle(enemyPerson.GetWeaponDamage() * 0.5 * 1);
					}
					destinationPoint.TotalDamageRank += damage;
					continue;
				}

				//Find point for fast attack
				int distance = Math.Abs(Convert.ToInt32(DistancePersonPoint - context.GetWeaponDistance(enemyPerson)));
				if (distance > enemyPerson.Activity.MaxActionPoints - enemyPerson.GetWeapon().UseCost) 
					distance = enemyPerson.Activity.MaxActionPoints;

				float retalydamage = 0;
				if (distance != enemyPerson.Activity.MaxActionPoints && !IsVisibilityPersonPoint)
				{
					if (context.IsVisibility(enemyPerson.Position.ToPoint(), destinationPoint.Position, ZoneLayer.Attack))
						retalydamage = Convert.ToSingle(enemyPerson.GetWeaponDamage() * 0.5 * (1 - ((double)distance / enemyPerson.Activity.MaxActionPoints)));
				}
				else 
					retalydamage = Convert.ToSingle(enemyPerson.GetWeaponDamage() * (IsVisibilityPersonPoint ? 1 : 0.5) *
						(1 - ((double)distance / enemyPerson.Activity.MaxActionPoints)));
				
				retalydamage *= enemyPerson.Activity.MaxActionPoints / enemyPerson.GetWeapon().UseCost;
				destinationPoint.TotalDamageRank += retalydamage;
			}
		}

		private static List<MovePointRating> CreateMovePointList(AiDecisionContext aiContext)
		{
			// Every move point gets a pooled rating, so the list is only valid until the pool
			// rewinds.
			var points = aiContext.GetPoints(AiActionPointSet.MovePoints);
			var result = new List<MovePointRating>(points.Count);
			foreach (var p in points)
				result.Add(AllocPointResult(p));
			return result;
		}
	}
}
