namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	//Состояния сезона
	public enum PlayerSeasonStatus
	{
		//Сезон не был активирован
		NotSeason,
		//Сезон был закончен
		Finished,
		//Сезон активный
		SeasonActive,
		/// <summary>
		/// Added after the documented states; a default PlayerSeasonStatus is NotSeason.
		/// </summary>
		SeasonInvalid
	}
}
