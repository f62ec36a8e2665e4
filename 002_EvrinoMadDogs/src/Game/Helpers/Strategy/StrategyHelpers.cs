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
		}

		#endregion

		#region Properties

		public ItemsHelper Items { get; }
		public PlayerHelper Player { get; }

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
