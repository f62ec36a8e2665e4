/*
 * Outcome codes for tactical functions: Success, plus codes naming what was missing, not possible,
 * not needed, or found.
 */
namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
	//Результат работы тактических функций
	public enum TacticalResult
	{
		/// <summary>
		/// Success is the first member, so a default TacticalResult value is Success.
		/// </summary>
		Success,
		EnemyNotFound,
		SafePointNotFound,
		PathNotFound,
		EnemyForAttackNotFound,
		CantUseWeapon,
		EnemyFound,
		WeaponAbilityNotFound,
		WeaponAbilityNotUse,
		AbilityTargetNotFound,
		PersonCantMove,
		PathToEnemyNotFound,
		AbilityNotFound,
		MoreTargetsNeededForAbility,
		AbilityNotChecks,
		PersonAlreadyMove,
		//Для атаки нет подходящего метода атаки
		AttackMethodNotFound,
		EnemyForAttackFound,
		//Для способности не найдена точка для применения
		TargetPointForAbilityNotFound,
		ADGreat25percents,
		PositionIsSafe,
		PersonIsNotOne,
		HealthIsNotFull,
		WeaponIsLoaded,
		WeaponAutoReloaded,
		NotImplemented,
		FriendlyFireIsNotApplicable,
		AbilityNotApplicable,
		/// <summary>
		/// None is not the zero value, so an uninitialized result reads as Success, not None.
		/// </summary>
		None,
		TargetNotFound,
		PlayerIsMelee,
		ReloadWeaponRequred,
		BarrelNotFound,
		CurrentPointIsBest,
		FoundPrimaryTarget,
		ActionGreatForCostWeapon,
		WeaponNotRequiredReloaded,
		EvaquactionNotRequired,
		AbilityNotAD,
		StopActions,
		NotAction,
		AbilityEffectNotFound
	}
}
