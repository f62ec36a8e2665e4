/*
 * Bundles one grid, playcard, stuff, team and premium-car helper, all built on the same service
 * provider, and forwards its own service lookups to that provider.
 */
using System;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	public sealed class TacticalHelpers : IServiceProvider
	{
		#region Fields

		private readonly IServiceProvider serviceProvider;

		#endregion

		#region Constructors and Destructors

		public TacticalHelpers(IServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
			// A null provider throws here, before any helper is constructed.
			if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

			Grid = new GridHelper(serviceProvider);
			Playcards = new PlaycardsHelper(serviceProvider);
			Stuff = new StuffHelper(serviceProvider);
			Teams = new TeamsHelper(serviceProvider);
			PremiumCarHelper = new PremiumCarHelper(serviceProvider);
		}

		#endregion

		#region Properties

		public GridHelper Grid { get; }
		public PlaycardsHelper Playcards { get; }
		public StuffHelper Stuff { get; }
		public TeamsHelper Teams { get; }
		public PremiumCarHelper PremiumCarHelper { get; }

		#endregion

		#region Implemented Interfaces

		#region IServiceProvider

		/// <summary>
		/// Explicit implementation, reachable only through IServiceProvider, that passes every
		/// request straight to the wrapped provider.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			return serviceProvider.GetService(serviceType);
		}

		#endregion

		#endregion
	}
}
