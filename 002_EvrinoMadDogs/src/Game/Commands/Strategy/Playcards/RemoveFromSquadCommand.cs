/*
 * Takes a playcard out of the squad; all the work is delegated to the shared Playcards logic.
 */
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
	public class RemoveFromSquadCommand : StrategyCommand
	{
		/// <summary>
		/// Card instance id.
		/// </summary>
		public int PlaycardItemId { get; set; }
		
		/// <summary>
		/// The item must exist and be a playcard, checked with Stop, and then be not busy and in
		/// the squad, checked with Continue.
		/// </summary>
		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{ Check.ItemIsExists, this.PlaycardItemId, OnCheckFailure.Stop }, 
				{ Check.ItemTypeIs, this.PlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop }, 
				{ Check.PlaycardIsNotBusy, this.PlaycardItemId, OnCheckFailure.Continue }, 
				{ Check.PlaycardIsInSquad, this.PlaycardItemId, OnCheckFailure.Continue }, 
			};
		}
		
		protected override void Commit(ExecutionContext context)
		{
			StrategyCommand.Playcards.RemoveFromSquad(this.PlaycardItemId, context);
		}
		
		public override string ToString()
		{
			return base.RemoveCommandSuffix(base.GetType().Name) + ", Playcard Id: " + this.PlaycardItemId + ".";
		}
	}
}
