/*
 * Assigns the player's league and season and sets bot availability from that league's data.
 */
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raiting
{
    public class UpdateLeagueAndSeason : StrategyCommand
    {       
        public string League { get; set; }   
	    public string Season {get; set; }     

        public override RequirementsBlock GetCondition()
        {
            RequirementsBlock requirement = new RequirementsBlock();
            // Unlike LeagueRewardCommand, this requires the season not to have expired, and the
            // requested season and league must pass CanSeasonCheck.
            requirement.Add(Check.CanSeasonNotExpired);
            requirement.Add(Check.CanChangedLeague);
            requirement.Add(Check.CanSeasonCheck, Season, League);
            return requirement;
        }   

        protected override void Commit(ExecutionContext context)
        {
            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
            var playerPlayer = playerHelper.GetPlayer();
           
            playerPlayer.Season = Season;
            playerPlayer.League = League;

            var gameData = context.Resolve<GameData>();
            // A null, empty or unknown league re-enables bots. A known league disables them when
            // its BotEnabled is false.
            if (!string.IsNullOrEmpty(League) && gameData.HasLeague(League))
            {
                var leagueData = gameData.GetLeague(League);

                playerPlayer.IsBotDisabled = !leagueData.BotEnabled;
            }
            else
            {   
                playerPlayer.IsBotDisabled = false;
            }
        }
    }
}
