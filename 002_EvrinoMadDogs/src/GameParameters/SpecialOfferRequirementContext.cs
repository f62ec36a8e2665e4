/*
 * Reads the player's level and gang level once, at construction. The split-test checks instead
 * query the resolved player helper on every call.
 */
namespace Evrino.MadDogs.GameParameters
{
    using Evrino.MadDogs.Game.Helpers.Strategy;
    using System;
    using System.Linq;

    /// <summary>
    /// What the activation and entry conditions (special offers, battle passes, split tests, user groups) read:
    /// the parameter <c>context</c> of those formulas.
    /// </summary>
    public sealed class SpecialOfferRequirementContext
    {
        private readonly PlayerHelper player;

        public int PlayerLevel { get; }
        public int GangLevel { get; }

        public SpecialOfferRequirementContext(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException(nameof(serviceProvider));

            this.player = serviceProvider.Resolve<PlayerHelper>();

            var playerComponent = this.player.GetPlayer();
            // Both levels are copied here, so later changes to the player do not show in this
            // context.
            this.PlayerLevel = playerComponent.Level;
            this.GangLevel = playerComponent.GangLevel;
        }

        public bool InSplitTestGroup(string splitTestGroupId)
        {
            // Group ids are matched against the values of SplitTests, while NotInSplitTest matches
            // test ids against its keys.
            return this.player.SplitTests.Values.Contains(splitTestGroupId);
        }

        public bool NotInSplitTest(string splitTestId)
        {
            return !this.player.SplitTests.Keys.Contains(splitTestId);
        }
    }
}
