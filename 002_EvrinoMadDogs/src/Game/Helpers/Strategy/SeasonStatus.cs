namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	//Состояния сезона
	public enum SeasonStatus
	{
		//Сезон не был активирован
		NotSeason,
		//Сезон был закончен
		SeasonExpired,
		//Сезон активный
		SeasonActive,
		/// <summary>
		/// Added after the documented states; a default SeasonStatus is NotSeason.
		/// </summary>
		SeasonInvalid
	}
}
