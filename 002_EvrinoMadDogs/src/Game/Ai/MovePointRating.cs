/*
 * A mutable rating for one move position, reused from the MoveFormulas pool. Free action points
 * are computed on first request and cached until ClearValues resets the slot.
 */
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai
{
	public class MovePointRating
	{
		private sbyte? FreePoint;
		public Point Position;

		public float TotalDamageRank;
		public float PlaceProfitRank;

		/// <summary>
		/// The first call's context decides the cached value, and later contexts are ignored until
		/// ClearValues.
		/// </summary>
		public sbyte GetFreePoint(AiDecisionContext context)
		{
			if (!FreePoint.HasValue)
				FreePoint = MoveFormulas.EvalFreePoint(context, this);
			return FreePoint.Value;
		}

		public void ClearValues()
		{
			TotalDamageRank = 0;
			PlaceProfitRank = 0;
			Position = new Point();
			FreePoint = null;
		}
	}
}
