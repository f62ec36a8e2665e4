using System;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Holds one instance of each strategy helper on a shared service provider and forwards service
	/// lookups to it.
	/// </summary>
	public sealed class StrategyHelpers : IServiceProvider
	{
		#region Fields

		private readonly IServiceProvider serviceProvider;

		#endregion

		#region Constructors and Destructors

		public StrategyHelpers(IServiceProvider serviceProvider)
		{
			if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
			this.serviceProvider = serviceProvider;

			Items = new ItemsHelper(serviceProvider);
			Player = new PlayerHelper(serviceProvider);
			Shop = new ShopHelper(serviceProvider);
			Processes = new ProcessesHelper(serviceProvider);
			Buff = new BuffHelper(serviceProvider);
			PlaycardTraining = new PlaycardTrainingHelper(serviceProvider);
			PlaycardHitPoints = new PlaycardHitPointsHelper(serviceProvider);
			PremiumCar = new PremiumCarHelper(serviceProvider);
			BattlePass = new BattlePassHelper(serviceProvider);
			Campaign = new CampaignHelper(serviceProvider);
			Missions = new MissionsHelper(serviceProvider);
			Raid = new RaidHelper(serviceProvider);
			RaidMissions = new RaidMissionsHelper(serviceProvider);
			SingleChapterMission = new SingleChapterMissionHelper(serviceProvider);
			Battle = new BattleHelper(serviceProvider);
			GameEvent = new GameEventHelper(serviceProvider);
			DailyQuests = new DailyQuestsHelper(serviceProvider);
			DailyReward = new DailyRewardHelper(serviceProvider);
			PeriodicReward = new PeriodicRewardHelper(serviceProvider);
			League = new LeagueHelper(serviceProvider);
			Drone = new DroneHelper(serviceProvider);
		}

		#endregion

		#region Properties

		public ItemsHelper Items { get; }
		public PlayerHelper Player { get; }
		public ShopHelper Shop { get; }
		public ProcessesHelper Processes { get; }
		public BuffHelper Buff { get; }
		public PlaycardTrainingHelper PlaycardTraining { get; }
		public PlaycardHitPointsHelper PlaycardHitPoints { get; }
		public PremiumCarHelper PremiumCar { get; }
		public BattlePassHelper BattlePass { get; }
		public CampaignHelper Campaign { get; }
		public MissionsHelper Missions { get; }
		public RaidHelper Raid { get; }
		public RaidMissionsHelper RaidMissions { get; }
		public SingleChapterMissionHelper SingleChapterMission { get; }
		public BattleHelper Battle { get; }
		public GameEventHelper GameEvent { get; }
		public DailyQuestsHelper DailyQuests { get; }
		public DailyRewardHelper DailyReward { get; }
		public PeriodicRewardHelper PeriodicReward { get; }
		public LeagueHelper League { get; }
		public DroneHelper Drone { get; }

		#endregion

		#region Implemented Interfaces

		#region IServiceProvider

		object IServiceProvider.GetService(Type serviceType)
		{
			return serviceProvider.GetService(serviceType);
		}

		#endregion

		#endregion
	}
}
