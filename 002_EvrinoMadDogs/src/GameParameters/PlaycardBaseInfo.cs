namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A playcard's base figures, as the skin set power formula (<see cref="PlaycardSkinSet.PowerFormula" />) sees them.
	/// </summary>
	public sealed class PlaycardBaseInfo
	{
		public int MaxHitPoints { get; }
		public int InitialDamageHitPoints { get; }
		public int DamageIncrement { get; }
		public float CriticalStrikeDamageMultiplier { get; }

		public PlaycardBaseInfo(int maxHitPoints, int initialDamageHitPoints, int damageIncrement, float criticalStrikeDamageMultiplier)
		{
			MaxHitPoints = maxHitPoints;
			InitialDamageHitPoints = initialDamageHitPoints;
			DamageIncrement = damageIncrement;
			CriticalStrikeDamageMultiplier = criticalStrikeDamageMultiplier;
		}
	}
}
