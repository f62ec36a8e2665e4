using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Hit points of the player's playcards between battles. A wounded playcard carries a
	/// WoundedComponent with the hit points it left its last battle with; they recover by one
	/// every BattleSettings.OneHpRecoveryTimer up to the maximum, and the wound is gone once full.
	/// </summary>
	public sealed class PlaycardHitPointsHelper : HelperBase
	{
		public PlaycardHitPointsHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

		/// <summary>
		/// The maximum hit points of a playcard template at a level: its hit points scaled by the
		/// level's hit point bonus, as the data precomputes them per level; the base hit points for
		/// a level the data has none for.
		/// </summary>
		public static int GetMaxHitPoint(PlaycardTemplate playcardTemplate, int level)
		{
			if (playcardTemplate == null) throw new ArgumentNullException(nameof(playcardTemplate));

			int hitPoints;
			return playcardTemplate.HitPointsByLevel.TryGetValue(level, out hitPoints) ? hitPoints : playcardTemplate.HitPoints;
		}

		public static void RemoveWound(Entity playcardEntity)
		{
			if (playcardEntity == null) throw new ArgumentNullException(nameof(playcardEntity));
			if (!playcardEntity.HasComponent<WoundedComponent>()) return;

			playcardEntity.RemoveComponent<WoundedComponent>();
			playcardEntity.Refresh();
		}

		public int GetMaxHitPoint(PlaycardComponent playcard)
		{
			if (playcard == null) throw new ArgumentNullException(nameof(playcard));

			return GetMaxHitPoint(GameData.GetPlaycardTemplate(playcard.TemplateId), playcard.Level);
		}

		/// <summary>
		/// The hit points the playcard has now: its maximum when not wounded.
		/// </summary>
		public int GetPvpHitPoints(int playcardItemId)
		{
			var items = this.Resolve<ItemsHelper>();
			var playcardEntity = items.Get(playcardItemId);
			var maxHitPoints = GetMaxHitPoint(items.GetPlaycard(playcardEntity));
			var wound = playcardEntity.GetComponent<WoundedComponent>();
			if (wound == null) return maxHitPoints;

			var recoveryTimer = GameData.BattleSettings.OneHpRecoveryTimer;
			if (recoveryTimer.Ticks <= 0) return maxHitPoints;

			var restored = wound.GetRestoredHitPoints(this.Resolve<GameTime>().Span, recoveryTimer);
			return Math.Max(0, Math.Min(maxHitPoints, restored));
		}

		public float GetPvpHitPointRatio(int playcardItemId)
		{
			var items = this.Resolve<ItemsHelper>();
			var maxHitPoints = GetMaxHitPoint(items.GetPlaycard(playcardItemId));
			if (maxHitPoints <= 0) return 1f;
			return GetPvpHitPoints(playcardItemId) / (float)maxHitPoints;
		}

		/// <summary>
		/// Records the hit points a playcard ended a battle with; ending it at full health leaves
		/// no wound.
		/// </summary>
		public void AddWoundAfterBattle(int playcardItemId, int hitPoints, long battleEndTime)
		{
			var items = this.Resolve<ItemsHelper>();
			var playcardEntity = items.Get(playcardItemId);
			SetHitPoints(playcardEntity, GetMaxHitPoint(items.GetPlaycard(playcardEntity)), hitPoints, battleEndTime);
		}

		/// <summary>
		/// Adds the first aid kit's hit points to what the playcard has now.
		/// </summary>
		public void Heal(int playcardItemId, int firstAidItemId)
		{
			var items = this.Resolve<ItemsHelper>();
			var playcardEntity = items.Get(playcardItemId);
			var firstAidItem = GameData.GetFirstAidItem(items.GetItem(firstAidItemId).TemplateId);
			var hitPoints = GetPvpHitPoints(playcardItemId) + Math.Abs(firstAidItem.HitPoints);
			SetHitPoints(playcardEntity, GetMaxHitPoint(items.GetPlaycard(playcardEntity)), hitPoints, this.Resolve<GameTime>().Ticks);
		}

		public void RemoveWound(int playcardItemId)
		{
			RemoveWound(this.Resolve<ItemsHelper>().Get(playcardItemId));
		}

		private static void SetHitPoints(Entity playcardEntity, int maxHitPoints, int hitPoints, long time)
		{
			if (hitPoints >= maxHitPoints)
			{
				RemoveWound(playcardEntity);
				return;
			}

			var wound = playcardEntity.GetComponent<WoundedComponent>();
			if (wound == null)
			{
				playcardEntity.AddComponent(new WoundedComponent { HitPoints = Math.Max(0, hitPoints), BattleEndTime = time });
				playcardEntity.Refresh();
				return;
			}

			wound.HitPoints = Math.Max(0, hitPoints);
			wound.BattleEndTime = time;
		}
	}
}
