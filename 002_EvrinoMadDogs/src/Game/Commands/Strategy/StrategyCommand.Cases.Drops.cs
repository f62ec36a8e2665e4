/*
 * Rolls a case's drop slots into a reward of ids and quantities, marks every rewarded key as
 * unlocked in the shop, and then grants the reward through Items.AddReward. AddDrop first builds
 * one candidate pool per drop type from game data, filtered by IsDropped against the player, the
 * shop's unlocked items and the restriction flags. GetDropSlotsByLevel chooses which slot list
 * applies to the player's level. Each slot is then rolled against its chance and expanded
 * according to its type.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	public partial class StrategyCommand
	{
		public partial class Cases
		{
			/// <summary>
			/// Throws ArgumentNullException for a null template, random or context. The
			/// dropRestrictionFlags value feeds every IsDropped filter, and itemFlags is passed on
			/// unchanged to AddReward.
			/// </summary>
			public static ItemsWithQuantity AddDrop(CaseTemplate caseTemplate, GameRandom random, ExecutionContext context, ItemFlags? itemFlags, ItemFlags dropRestrictionFlags = ItemFlags.None)
			{
				if (caseTemplate == null) throw new ArgumentNullException(nameof(caseTemplate));
				if (random == null) throw new ArgumentNullException(nameof(random));
				if (context == null) throw new ArgumentNullException(nameof(context));

				var shop = context.Resolve<ShopHelper>().GetShop();
				var player = context.Resolve<PlayerHelper>();
				var items = context.Resolve<ItemsHelper>();
				// Holds the template ids of cars the player already owns, so the car pool below
				// leaves them out.
				var existingCars = items.ListCars().Select(items.GetCar).Select(c => c.TemplateId).ToHashSet();

				var talents = context.GameData.GetTalentTemplates()
					.Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags))
					.ToList();
				// Unlike the other pools, playcards are not filtered by IsDropped. They come from
				// the player's playcards that are not full, as template ids.
				var playcards = items.GetNotFullPlaycards().Select(p => p.TemplateId).ToList();
				var cars = context.GameData.GetCarTemplates()
					.Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags) &&
								!existingCars.Contains(t.Item.Id))
					.ToList();
				var utilityItems = context.GameData.GetUtilityItemTemplates()
					.Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags))
					.ToList();
				var playcardSkins = context.GameData.GetPlaycardSkinTemplates()
					.Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags))
					.ToList();
				var firstAidItems = context.GameData.GetFirstAidItems()
					.Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags))
					.ToList();

				var dropSlots = GetDropSlotsByLevel(caseTemplate, player.Level);
				var reward = new ItemsWithQuantity(dropSlots.Count * 2);

				foreach (var dropSlot in dropSlots)
				{
					// A slot is skipped when its chance is below the roll. For example, a Chance
					// of 0.3 keeps the slot only when NextDouble returns at most 0.3.
					if (dropSlot.Chance < random.NextDouble())
					{
						continue;
					}
					switch (dropSlot.Type)
					{
						case CaseDropType.Playcards:
							{
								if (dropSlot.Variationality != null)
								{
									// With Variationality set, the slot's quantity range is split
									// into that many groups, each with its own pick and quantity.
									// For example, min 10, max 20 and var 3 give Round(3.33)=3 and
									// Round(6.67)=7, so each group rolls between 3 and 7.
									// Math.Round rounds halves to even, so 2.5 becomes 2. A
									// negative value acts like its absolute value, and zero runs
									// no groups, so nothing drops.
									var var = Math.Abs(dropSlot.Variationality.Value);
									for (var i = 0; i < var; ++i)
									{
										// The pool is checked before each group, so an empty pool
										// ends the slot early. Playcards use Choose, so the same
										// id can be picked by several groups.
										if (playcards.Count == 0) break;
										var q = random.Next(
											(int)Math.Round((float)dropSlot.QuantityMin / var),
											(int)Math.Round((float)dropSlot.QuantityMax / var) + 1);
										var id = random.Choose(playcards);
										reward.Increment(id, q);
									}
								}
								else
								{
									if (playcards.Count > 0)
									{
										// Without Variationality, one quantity is rolled, and then
										// that many single units are picked. Picks that repeat an
										// id add up under that id.
										var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
										for (var j = 0; j < q; ++j)
										{
											var id = random.Choose(playcards);
											reward.Increment(id, 1);
										}
									}
								}
								break;
							}
						case CaseDropType.Talent:
							{
								if (dropSlot.Variationality != null)
								{
									var var = Math.Abs(dropSlot.Variationality.Value);
									for (var i = 0; i < var; ++i)
									{
										if (talents.Count <= 0) break;
										var q = random.Next(
											(int)Math.Round((float)dropSlot.QuantityMin / var),
											(int)Math.Round((float)dropSlot.QuantityMax / var) + 1);
										// This branch picks with Pull, while the branch below uses
										// Choose. The count check before each group relies on the
										// pool as it stands at that point.
										var id = random.Pull(talents).Item.Id;
										reward.Increment(id, q);
									}
								}
								else
								{
									if (talents.Count > 0)
									{
										var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
										for (var j = 0; j < q; ++j)
										{
											var id = random.Choose(talents).Item.Id;
											reward.Increment(id, 1);
										}
									}
								}
								break;
							}
						case CaseDropType.UtilityItem:
							{
								if (dropSlot.Variationality != null)
								{
									var var = Math.Abs(dropSlot.Variationality.Value);
									for (var i = 0; i < var; ++i)
									{
										if (utilityItems.Count <= 0) break;
										var q = random.Next(
											(int)Math.Round((float)dropSlot.QuantityMin / var),
											(int)Math.Round((float)dropSlot.QuantityMax / var) + 1);
										var id = random.Pull(utilityItems).Item.Id;
										reward.Increment(id, q);
									}
								}
								else
								{
									if (utilityItems.Count > 0)
									{
										var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
										for (var j = 0; j < q; ++j)
										{
											var id = random.Choose(utilityItems).Item.Id;
											reward.Increment(id, 1);
										}
									}
								}
								break;
							}
						case CaseDropType.WeaponParts:
							{
								// Currency-like types add a rolled amount under a fixed key rather
								// than a template id. That key is also added to UnlockedItems
								// further down.
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								reward.Increment("WeaponParts", q);
								break;
							}
						case CaseDropType.Money:
							{
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								reward.Increment("Money", q);
								break;
							}
						case CaseDropType.RealMoney:
							{
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								reward.Increment("RealMoney", q);
								break;
							}
						case CaseDropType.TournamentPoint:
							{
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								reward.Increment("TournamentPoint", q);
								break;
							}
						case CaseDropType.Car:
							{
								// One car is pulled per unit of the rolled quantity. The loop
								// stops when the quantity is used up or the pool is empty, so
								// fewer cars than rolled may drop.
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								while (cars.Count > 0 && q > 0)
								{
									var id = random.Pull(cars).Item.Id;
									reward.Increment(id, 1);
									--q;
								}
								break;
							}
						case CaseDropType.Skin:
							{
								if (dropSlot.Variationality != null)
								{
									var var = Math.Abs(dropSlot.Variationality.Value);
									for (var i = 0; i < var; ++i)
									{
										if (playcardSkins.Count <= 0) break;
										var q = random.Next(
											(int)Math.Round((float)dropSlot.QuantityMin / var),
											(int)Math.Round((float)dropSlot.QuantityMax / var) + 1);
										var id = random.Pull(playcardSkins).Item.Id;
										reward.Increment(id, q);
									}
								}
								else
								{
									if (playcardSkins.Count > 0)
									{
										var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
										for (var j = 0; j < q; ++j)
										{
											var id = random.Choose(playcardSkins).Item.Id;
											reward.Increment(id, 1);
										}
									}
								}
								break;
							}
						// Weapons and WeaponModification slots pass their chance roll but add
						// nothing to the reward.
						case CaseDropType.Weapons:
							break;
						case CaseDropType.WeaponModification:
							break;
						case CaseDropType.DroneCharge:
							{
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								reward.Increment("DroneCharge", q);
								break;
							}
						case CaseDropType.PveEnergy:
							{
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								reward.Increment("PveEnergy", q);
								break;
							}
						case CaseDropType.FirstAidKit:
							{
								if (dropSlot.Variationality != null)
								{
									var var = Math.Abs(dropSlot.Variationality.Value);
									for (var i = 0; i < var; ++i)
									{
										if (firstAidItems.Count <= 0) break;
										var q = random.Next(
											(int)Math.Round((float)dropSlot.QuantityMin / var),
											(int)Math.Round((float)dropSlot.QuantityMax / var) + 1);
										// First aid kits use Choose in both branches, so groups
										// may repeat the same id.
										var id = random.Choose(firstAidItems).Item.Id;
										reward.Increment(id, q);
									}
								}
								else
								{
									if (firstAidItems.Count > 0)
									{
										var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
										for (var j = 0; j < q; ++j)
										{
											var id = random.Choose(firstAidItems).Item.Id;
											reward.Increment(id, 1);
										}
									}
								}
								break;
							}
						case CaseDropType.Chest:
							{
								var q = random.Next(dropSlot.QuantityMin, dropSlot.QuantityMax + 1);
								// Chest drops are counted under the "ChestBank" key.
								reward.Increment("ChestBank", q);
								break;
							}
						default:
							// An unknown type throws after earlier slots have filled the reward,
							// but before anything is unlocked or granted, so this method applies
							// nothing in that case.
							throw new InvalidOperationException(
								$"Unknown value '{dropSlot.Type}' of {nameof(CaseDropType)} enumeration.");
					}
				}

				// Every reward key, including fixed keys such as "Money", is added to the shop's
				// unlocked items before the reward is granted.
				foreach (var item in reward) shop.UnlockedItems.Add(item.Key);

				// AddReward receives the same reward object that is returned, so callers see
				// exactly what was granted.
				Items.AddReward(reward, context, itemFlags);

				return reward;
			}

			/// <summary>
			/// Returns the slots for the given level. A level with no slots of its own falls back
			/// to the nearest lower level that has them, down to level 1. Levels outside 2..10
			/// always use level 1, which may itself be empty. Missing levels load as empty lists.
			/// </summary>
			public static ReadOnlyList<CaseDropSlot> GetDropSlotsByLevel(CaseTemplate caseTemplate, int level)
			{
				// Level 1's list is the result for any level the switch does not match, and the
				// fallback chain ends here.
				var result = caseTemplate.DropSlotsLevel1;

				switch (level)
				{
					case 2:
						result = caseTemplate.DropSlotsLevel2.Count > 0 ? caseTemplate.DropSlotsLevel2 : result;
						break;
					case 3:
						// Each case from 3 to 10 recurses one level down when its own list is
						// empty. For example, level 5 with empty Level5 and Level4 lists but a
						// filled Level3 list goes 5, 4, 3 and returns Level3. Level 2 falls back
						// to level 1 directly.
						result = caseTemplate.DropSlotsLevel3.Count > 0 ? caseTemplate.DropSlotsLevel3 : GetDropSlotsByLevel(caseTemplate, 2);
						break;
					case 4:
						result = caseTemplate.DropSlotsLevel4.Count > 0 ? caseTemplate.DropSlotsLevel4 : GetDropSlotsByLevel(caseTemplate, 3);
						break;
					case 5:
						result = caseTemplate.DropSlotsLevel5.Count > 0 ? caseTemplate.DropSlotsLevel5 : GetDropSlotsByLevel(caseTemplate, 4);
						break;
					case 6:
						result = caseTemplate.DropSlotsLevel6.Count > 0 ? caseTemplate.DropSlotsLevel6 : GetDropSlotsByLevel(caseTemplate, 5);
						break;
					case 7:
						result = caseTemplate.DropSlotsLevel7.Count > 0 ? caseTemplate.DropSlotsLevel7 : GetDropSlotsByLevel(caseTemplate, 6);
						break;
					case 8:
						result = caseTemplate.DropSlotsLevel8.Count > 0 ? caseTemplate.DropSlotsLevel8 : GetDropSlotsByLevel(caseTemplate, 7);
						break;
					case 9:
						result = caseTemplate.DropSlotsLevel9.Count > 0 ? caseTemplate.DropSlotsLevel9 : GetDropSlotsByLevel(caseTemplate, 8);
						break;
					case 10:
						result = caseTemplate.DropSlotsLevel10.Count > 0 ? caseTemplate.DropSlotsLevel10 : GetDropSlotsByLevel(caseTemplate, 9);
						break;
				}

				return result;
			}
		}
	}
}
