/*
 * SetLinks runs after loading and fills in references between documents in place, by walking the
 * All<T>() lists in the order they hold. Each kind of link is set in its own pass. Where a pass
 * sets a link only when it is empty, the first document in list order wins; where it sets the link
 * unconditionally, the last one wins. IconVisitor collects the PlaycardIcon documents that an icon
 * set's Apply visits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.GameParameters
{
	public sealed partial class GameData
	{
		/// <summary>
		/// Visit gets each document that a tree's Apply passes to it, and it keeps only icons.
		/// </summary>
		private sealed class IconVisitor : Visitor
		{
			public readonly List<PlaycardIcon> Icons = new List<PlaycardIcon>();

			public override void Visit(Document document)
			{
				if (document is PlaycardIcon icon) Icons.Add(icon);
			}
		}

		/// <summary>
		/// Sets the links between documents that the data file does not hold; they follow from the documents' order
		/// and from the references the other way.
		/// </summary>
		private void SetLinks()
		{
			// Campaign missions and chapters are in play order; a chapter names the one before it.
			var missions = All<CampaignMission>();
			// Each mission points to the next one in list order, for example 0→1 and 1→2 for three
			// missions; the last one gets no next mission.
			for (var i = 0; i + 1 < missions.Count; i++)
			{
				missions[i].SetNextMission(missions[i + 1]);
			}
			var chapters = All<CampaignChapter>();
			foreach (var chapter in chapters)
			{
				// A chapter's first mission is the earliest mission in list order that names it; a
				// chapter with no missions is left unset.
				var firstMission = missions.FirstOrDefault(mission => mission.Chapter == chapter);
				if (firstMission != null) chapter.SetFirstMission(firstMission);
				// The walk back through PrevChapter stops at a chapter with no predecessor, or
				// when it comes back round to this chapter.
				var firstChapter = chapter;
				while (firstChapter.PrevChapter != null && firstChapter.PrevChapter != chapter) firstChapter = firstChapter.PrevChapter;
				chapter.SetFirstChapter(firstChapter);
				// NextChapter is set only when empty, so if two chapters name the same
				// predecessor, the earlier one in the list becomes its next chapter.
				if (chapter.PrevChapter != null && chapter.PrevChapter.NextChapter == null) chapter.PrevChapter.SetNextChapter(chapter);
			}

			// Leagues go up by their minimum score; a season starts at its lowest league.
			var leagues = All<League>().OrderBy(league => league.MinScore).ToList();
			// Leagues are linked both ways by rising MinScore; OrderBy is stable, so leagues with
			// equal scores keep their list order.
			for (var i = 0; i + 1 < leagues.Count; i++)
			{
				leagues[i].SetNextLeague(leagues[i + 1]);
				leagues[i + 1].SetPreviousLeague(leagues[i]);
			}
			foreach (var season in All<Season>())
			{
				// A season with no non-null leagues gets no first league.
				var firstLeague = season.Leagues.Where(league => league != null).OrderBy(league => league.MinScore).FirstOrDefault();
				if (firstLeague != null) season.SetFirstLeague(firstLeague);
			}

			foreach (var skinSet in All<PlaycardSkinSet>())
			{
				foreach (var skin in skinSet.Skins)
				{
					// A skin listed in several sets keeps the first set that claims it.
					if (skin != null && skin.SkinSet == null) skin.SetPlaycardSkinSet(skinSet);
				}
			}
			foreach (var skin in All<PlaycardSkinTemplate>())
			{
				skin.IconSet?.SetPlaycardSkinTemplate(skin);
			}
			foreach (var npc in All<Npc>())
			{
				// An icon set shared by several NPCs keeps the first NPC in list order.
				if (npc.IconSet != null && npc.IconSet.NpcTemplate == null) npc.IconSet.SetNpcTemplate(npc);
			}
			foreach (var iconSet in All<PlaycardIconSet>())
			{
				var visitor = new IconVisitor();
				iconSet.Apply(visitor);
				foreach (var icon in visitor.Icons)
				{
					// This is set unconditionally, so an icon reached from two sets ends with the
					// later set.
					icon.SetPlaycardIconSet(iconSet);
				}
			}

			foreach (var questSet in All<DailyQuestSet>())
			{
				foreach (var quest in questSet.Quests)
				{
					// A quest listed in two quest sets ends with the later set.
					quest.SetDailyQuestSet(questSet);
				}
			}

			foreach (var crossPromoOffer in All<CrossPromoOffer>())
			{
				crossPromoOffer.Offer?.SetCrossPromoOffer(crossPromoOffer);
			}
			foreach (var offer in All<SpecialOffer>())
			{
				var items = (offer.InAppPurchase?.Items ?? ReadOnlyList<ItemWithQuantity>.Empty)
					.Concat(offer.SpecialOfferPurchase?.Items ?? ReadOnlyList<ItemWithQuantity>.Empty);
				// Only car items that are also keys of PremiumCars count; Distinct drops the same
				// car bought through both purchases, and an offer with none is left unchanged.
				var premiumCars = items.Where(item => item.Item != null && item.Item.Type == ItemType.Car && PremiumCars.ContainsKey(item.Item.Id))
					.Select(item => PremiumCars[item.Item.Id].Car)
					.Distinct()
					.ToArray();
				if (premiumCars.Length > 0) offer.SetPremiumCars(premiumCars);
			}

			// A playcard's maximum hit points at each level.
			foreach (var playcard in All<PlaycardTemplate>())
			{
				foreach (var level in All<PlaycardLevelTemplate>())
				{
					// Math.Round uses round-half-to-even, so 105 × 1.5 = 157.5 gives 158, while
					// 103 × 1.5 = 154.5 gives 154.
					playcard.HitPointsByLevel[level.Id] = (int)Math.Round(playcard.HitPoints * level.HitpointBonusMultiplier);
				}
			}
		}
	}
}
