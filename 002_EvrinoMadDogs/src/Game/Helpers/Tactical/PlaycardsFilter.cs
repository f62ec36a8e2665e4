using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	/// <summary>
	/// Dead state of battle entities. An entity without a HealthComponent is never dead.
	/// </summary>
	public static class PlaycardsFilter
	{
		public static bool IsDead(this Entity entity) => entity.GetComponent<HealthComponent>()?.IsDead ?? false;
		public static bool IsNotDead(this Entity entity) => !entity.IsDead();

		public static bool IsNotDead(BattleEntity battleEntity) => !battleEntity.IsDead;
	}
}
