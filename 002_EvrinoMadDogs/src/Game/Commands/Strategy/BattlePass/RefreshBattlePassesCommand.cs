/*
 * Keeps planned battle pass entities in step with the calendar. The player's current date is the
 * creation date plus elapsed game time, and game data passes are keyed by month. Passes for the
 * current month and the next configured month are created unless a pass with the same id already
 * exists. Planned passes whose end time has passed are deleted.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.BattlePass
{
    public class RefreshBattlePassesCommand : ServerSideCommand
    {
        public override RequirementsBlock GetCondition() => RequirementsBlock.Empty;

        protected override void Commit(ExecutionContext context)
        {
            var gameData = context.Resolve <GameData>();

            PlayerComponent player = context.Resolve <PlayerHelper>().GetPlayer();

            GameTime gameTime = context.Resolve <GameTime>();

            var battlePassHelper = context.Resolve <BattlePassHelper>();

            // Only passes with a positive month are kept; ToDictionary throws if two passes share
            // a month.
            var battlePassesWithMonth = gameData.GetBattlePasses()
                                            .Where(bp => bp.Month.HasValue && bp.Month.Value > 0)
                                            .ToDictionary(bp => bp.Month);

            DateTime dateTimeNow = player.CreationDate + gameTime.Span;
            int month = dateTimeNow.Month;

            // The next pass is the first configured month greater than this value, so for month 5
            // it is the first configured month after 5. In December the value 0 selects the
            // earliest configured month.
            int nextMonth = month == 12 ? 0 : month;

            GameParameters.BattlePass currentBattlePass = battlePassesWithMonth.GetValueOrDefault(month);

            GameParameters.BattlePass nextBattlePass =
                battlePassesWithMonth
                    .OrderBy(bp => bp.Key)
                    .FirstOrDefault(bp => bp.Key > nextMonth)
                    .Value;

            var existingBattlePasses = battlePassHelper.List().ToList();

            foreach (BattlePassComponent battlePass in existingBattlePasses)
            {
                if (battlePass.EndTime < gameTime.Span.Ticks)
                {
                    if (battlePass.Status == BattlePassStatus.Planned)
                    {
                        var entity = battlePassHelper.GetEntity(battlePass.Id);
                        entity.Delete();
                    }
                }
                // Any existing pass with the same id, including one just deleted above, blocks
                // creating that pass again in this run.
                if (currentBattlePass?.Id == battlePass.Id)
                {
                    currentBattlePass = null;
                }
                if (nextBattlePass?.Id == battlePass.Id)
                {
                    nextBattlePass = null;
                }
            }

            if (currentBattlePass != null)
            {
                // The current month needs at least 3 remaining days when passes already exist, or
                // 7 days when none exist.
                CreateBattlePass(context, currentBattlePass, dateTimeNow, gameTime,
                                 existingBattlePasses.Any() ? TimeSpan.FromDays(3) : TimeSpan.FromDays(7));
            }

            if (nextBattlePass != null)
            {
                CreateBattlePass(context, nextBattlePass, dateTimeNow, gameTime, TimeSpan.Zero);
            }
        }

        private static void CreateBattlePass(ExecutionContext context, 
                                             GameParameters.BattlePass nextBattlePass, 
                                             DateTime dateTimeNow,
                                             GameTime gameTime,
                                             TimeSpan minDuration)
        {
            var monthBeginning = new DateTime(dateTimeNow.Year, nextBattlePass.Month.Value, 1);

            // Month end is 23:00 on the last day, so a 30-day month has a duration of 29 days 23
            // hours.
            var monthEnd = new DateTime(monthBeginning.Year, monthBeginning.Month, DateTime.DaysInMonth(monthBeginning.Year, monthBeginning.Month), 23, 0, 0);

            TimeSpan duration = monthEnd - monthBeginning;

            // The whole month and the time left until month end must both reach minDuration. With
            // a zero minimum, the check passes only if month end is not already in the past.
            if (duration < minDuration || monthEnd - dateTimeNow < minDuration)
                return;

            // The offset is negative once the month has started: five days into the month, the
            // start lands five days before the current game time.
            TimeSpan offset = monthBeginning - dateTimeNow;
            
            TimeSpan startTime = gameTime.Span + offset;

            EntityWorldUtils.CreateBattlePass(context.GameWorld.World, nextBattlePass.Id, startTime.Ticks, duration.Ticks,BattlePassStatus.Planned);
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}.";
        }
    }
}
