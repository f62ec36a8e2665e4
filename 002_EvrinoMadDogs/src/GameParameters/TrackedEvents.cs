/*
 * Collects the tracked events one command raised into one object for tracker expressions. Create
 * starts it with the command's name and a first event, and each later event goes through Update.
 * Update sets Last on every call and also fills the one typed property whose case matches the
 * event's type, so a later event of the same type overwrites the earlier one while the other
 * properties keep theirs. All setters are private, so Create and Update are the only ways the
 * state changes.
 */
using System;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// The tracked events of one command, as the argument of the data-driven tracker expressions
    /// (quests, achievements, analytics, battle pass quests...). It holds the name of the command
    /// that raised them and, for each tracked event type, the latest event of that type (null when
    /// the command raised none), so an expression reads e.g. events.BattleCompleted.VictoryType.
    /// </summary>
    public sealed class TrackedEvents
    {
        /// <summary>
        /// Concrete type name of the command, e.g. "CompleteCampaignMissionCommand".
        /// </summary>
        public string CommandName { get; private set; }

        /// <summary>
        /// The event given last to Create or Update.
        /// </summary>
        public ITrackedEvent Last { get; private set; }

        /// <summary>
        /// Each of these stays null until Update receives an event its case matches; nothing clears
        /// a property once it is set.
        /// </summary>
        public BattleCompletedEvent BattleCompleted { get; private set; }
        public BattleKillEvent BattleKill { get; private set; }
        public BattlePlaycardUsedEvent BattlePlaycardUsed { get; private set; }
        public BattlePremiumCarUsedEvent BattlePremiumCarUsed { get; private set; }
        public BattleUtilityItemUsedEvent BattleUtilityItemUsed { get; private set; }
        public CampaignMissionStartedEvent CampaignMissionStarted { get; private set; }
        public CarAddedEvent CarAdded { get; private set; }
        public CaseWasOpenedEvent CaseWasOpened { get; private set; }
        public CasinoRouletteRollEvent CasinoRouletteRoll { get; private set; }
        public CycleRewardCollectedEvent CycleRewardCollected { get; private set; }
        public DailyQuestCompleteEvent DailyQuestComplete { get; private set; }
        public GameLaunchedEvent GameLaunched { get; private set; }
        public GangLevelChangedEvent GangLevelChanged { get; private set; }
        public InAppPurchaseCompletedEvent InAppPurchaseCompleted { get; private set; }
        public ItemsChangedEvent ItemsChanged { get; private set; }
        public LocationUnlockedEvent LocationUnlocked { get; private set; }
        public MissionBonusRewardReceivedEvent MissionBonusRewardReceived { get; private set; }
        public MissionCompletedEvent MissionCompleted { get; private set; }
        public MissionKillEvent MissionKill { get; private set; }
        public MissionStarsEarnedEvent MissionStarsEarned { get; private set; }
        public MissionUtilityItemUsedEvent MissionUtilityItemUsed { get; private set; }
        public MoneySpentEvent MoneySpent { get; private set; }
        public MultiplayerMatchCompletedEvent MultiplayerMatchCompleted { get; private set; }
        public MultiplayerMatchStartedEvent MultiplayerMatchStarted { get; private set; }
        public PlaycardAddedEvent PlaycardAdded { get; private set; }
        public PlaycardUpgradedEvent PlaycardUpgraded { get; private set; }
        public PlayerLeagueChangedEvent PlayerLeagueChanged { get; private set; }
        public ProcessBoostedEvent ProcessBoosted { get; private set; }
        public RaidCompletedEvent RaidCompleted { get; private set; }
        public RaidMissionCompleteEvent RaidMissionComplete { get; private set; }
        public RaidStartedEvent RaidStarted { get; private set; }
        public SingleMissionCompleteEvent SingleMissionComplete { get; private set; }
        public StarsEarnedEvent StarsEarned { get; private set; }
        public StartTrainingEvent StartTraining { get; private set; }
        public TalenTrainingCompleteEvent TalenTrainingComplete { get; private set; }

        /// <summary>
        /// The command name is not checked and may be null; ToString then prints it as empty.
        /// </summary>
        public static TrackedEvents Create(ITrackedEvent trackedEvent, string commandName)
        {
            if (trackedEvent == null) throw new ArgumentNullException(nameof(trackedEvent));

            // The object initializer can set CommandName here because the private setter is
            // reachable inside the class; every typed property starts null.
            var result = new TrackedEvents { CommandName = commandName };
            // Routing the first event through Update stores it the same way as later ones, so Last
            // and one matching property are set before the object is returned.
            result.Update(trackedEvent);
            return result;
        }

        /// <summary>
        /// Stores the event in the slot of its type, replacing an earlier event of that type.
        /// </summary>
        public void Update(ITrackedEvent trackedEvent)
        {
            // Checked before anything is assigned, so a null never replaces Last.
            if (trackedEvent == null) throw new ArgumentNullException(nameof(trackedEvent));

            // Assigned before the switch, so an event whose type has no case still becomes Last
            // while no typed property changes.
            this.Last = trackedEvent;
            // A type pattern also matches types derived from it, and the first matching case in
            // this order wins. With no default case, an unmatched event only updates Last.
            // Tracking a new event type takes both a property and a case here.
            switch (trackedEvent)
            {
                // For example, a command that raises two BattleKillEvents, A then B: after both
                // Updates, BattleKill is B, Last is B, and A can no longer be reached.
                case BattleCompletedEvent e: this.BattleCompleted = e; break;
                case BattleKillEvent e: this.BattleKill = e; break;
                case BattlePlaycardUsedEvent e: this.BattlePlaycardUsed = e; break;
                case BattlePremiumCarUsedEvent e: this.BattlePremiumCarUsed = e; break;
                case BattleUtilityItemUsedEvent e: this.BattleUtilityItemUsed = e; break;
                case CampaignMissionStartedEvent e: this.CampaignMissionStarted = e; break;
                case CarAddedEvent e: this.CarAdded = e; break;
                case CaseWasOpenedEvent e: this.CaseWasOpened = e; break;
                case CasinoRouletteRollEvent e: this.CasinoRouletteRoll = e; break;
                case CycleRewardCollectedEvent e: this.CycleRewardCollected = e; break;
                case DailyQuestCompleteEvent e: this.DailyQuestComplete = e; break;
                case GameLaunchedEvent e: this.GameLaunched = e; break;
                case GangLevelChangedEvent e: this.GangLevelChanged = e; break;
                case InAppPurchaseCompletedEvent e: this.InAppPurchaseCompleted = e; break;
                case ItemsChangedEvent e: this.ItemsChanged = e; break;
                case LocationUnlockedEvent e: this.LocationUnlocked = e; break;
                case MissionBonusRewardReceivedEvent e: this.MissionBonusRewardReceived = e; break;
                case MissionCompletedEvent e: this.MissionCompleted = e; break;
                case MissionKillEvent e: this.MissionKill = e; break;
                case MissionStarsEarnedEvent e: this.MissionStarsEarned = e; break;
                case MissionUtilityItemUsedEvent e: this.MissionUtilityItemUsed = e; break;
                case MoneySpentEvent e: this.MoneySpent = e; break;
                case MultiplayerMatchCompletedEvent e: this.MultiplayerMatchCompleted = e; break;
                case MultiplayerMatchStartedEvent e: this.MultiplayerMatchStarted = e; break;
                case PlaycardAddedEvent e: this.PlaycardAdded = e; break;
                case PlaycardUpgradedEvent e: this.PlaycardUpgraded = e; break;
                case PlayerLeagueChangedEvent e: this.PlayerLeagueChanged = e; break;
                case ProcessBoostedEvent e: this.ProcessBoosted = e; break;
                case RaidCompletedEvent e: this.RaidCompleted = e; break;
                case RaidMissionCompleteEvent e: this.RaidMissionComplete = e; break;
                case RaidStartedEvent e: this.RaidStarted = e; break;
                case SingleMissionCompleteEvent e: this.SingleMissionComplete = e; break;
                case StarsEarnedEvent e: this.StarsEarned = e; break;
                case StartTrainingEvent e: this.StartTraining = e; break;
                // Expressions reach each property by its exact name, as in
                // events.BattleCompleted.VictoryType, so renaming a property changes what the
                // expressions must write.
                case TalenTrainingCompleteEvent e: this.TalenTrainingComplete = e; break;
            }
        }

        /// <summary>
        /// Last is never null after Create, so this prints the latest event through its own
        /// ToString.
        /// </summary>
        public override string ToString() { return "TrackedEvents, CommandName: " + this.CommandName + ", Last: " + this.Last; }
    }
}
