/*
 * Loads the shipped game data and checks document lookup and the links between documents,
 * including those resolved into embedded documents or set up at load time. It also checks
 * switching the text language, evaluating formulas stored in the file, and the place named in
 * errors from malformed JSON.
 */
using System;
using System.Linq;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests
{
    public class GameDataTests
    {
        [Fact]
        public void ShippedFileLoadsAndDocumentsAreLookedUp()
        {
            // Each test loads its own copy of the shipped data file.
            var data = ShippedGameData.Load();

            Assert.Equal(new Version(2023, 1, 1, 0), data.Version);
            Assert.Equal(100, data.GetPlaycardTemplate("Bob").HitPoints);
            Assert.True(data.HasCarTemplate("Jeep"));
            Assert.True(data.TryGetPlaycardTemplate("Ann", out var ann) && ann.Id == "Ann");
            // The count of playcard templates in the shipped file is 4.
            Assert.Equal(4, data.GetPlaycardTemplates().Count);
            Assert.Equal(3, data.Global.TalentTransmutationCount);
            Assert.Equal("Reload", data.Abilities.Reload.Id);
            // References resolve to root and to embedded documents (a car's item lives inside the car template).
            Assert.Same(data.GetCarTemplate("Jeep"), data.Global.StartingSquad.Car);
            // Same instance: shop lot 1's item is the Truck template's embedded item, not a copy.
            Assert.Same(data.GetCarTemplate("Truck").Item, data.GetShopLot(1).Item);
            Assert.Equal(ItemType.Car, data.GetItemTemplate("Jeep").Type);

            // Find methods return null for an unknown id, while Get throws ArgumentException.
            Assert.Null(data.FindPlaycardTemplate("Nobody"));
            Assert.Null(data.FindLevelTemplate(99));
            Assert.Throws<ArgumentException>(() => data.GetPlaycardTemplate("Nobody"));
        }

        [Fact]
        public void LinksTheDataDoesNotHoldAreSetAtLoad()
        {
            var data = ShippedGameData.Load();

            var first = data.GetCampaignMission("Mission1");
            // The next mission and the chapter links are filled in when the data is loaded.
            Assert.Same(data.GetCampaignMission("Mission2"), first.NextMission);
            Assert.Same(first, first.Chapter.FirstChapter.FirstMission);
            Assert.Equal(110, data.GetPlaycardTemplate("Bob").HitPointsByLevel[2]);
            Assert.Equal("Skin_Bob", data.GetPlaycardTemplate("Bob").DefaultSkin.Id);
        }

        [Fact]
        public void LocalizedTextFollowsTheLanguage()
        {
            // The language is given at load time, and SetLanguage later changes the text of an
            // ability object that was already fetched.
            var data = ShippedGameData.Load("ru-RU");
            var ability = data.GetAbilityTemplate("RangedAttack");
            Assert.Equal("Выстрел", ability.AbilityName);

            data.SetLanguage("en-US");
            Assert.Equal("Ranged attack", ability.AbilityName);

            // A language the text lacks falls back to en-US.
            data.SetLanguage("de-DE");
            Assert.Equal("Ranged attack", ability.AbilityName);
        }

        [Fact]
        public void FormulasFromTheFileAreEvaluated()
        {
            var data = ShippedGameData.Load();

            // Formulas from the file are run with concrete arguments and their results are
            // compared with fixed values.
            Assert.Equal(2.0, data.Global.BoostCostFormula.Invoke(90, 600));
            Assert.Equal(150.0, data.ShopSettings.ItemSellingFormula.Invoke(data.GetShopLot(1), 3));
            Assert.Equal(150, data.TrainingSettings.UnlockSlotRealMoneyCostFormula.Invoke(3));

            var zone = data.GetMap("Arena").Location.Zones.First(z => z.Kind == LocationZoneKind.CapturePoint);
            // Invoking the generator with the default constructor returns a function, which is
            // then applied to the zone's centre and direction and yields 5 points.
            var points = zone.ZoneGenerator.Invoke(ZoneConstructor.Default)(new Point(zone.CenterX, zone.CenterY), zone.Direction);
            Assert.Equal(5, points.Count);
        }

        [Fact]
        public void MalformedDataIsReportedWithItsPlace()
        {
            var badFormula = Assert.Throws<FormatException>(() => GameData.Load(
                "{\"Version\":\"1.0.0.0\",\"Global\":[{\"Id\":1,\"BoostCostFormula\":" +
                "{\"expressionType\":\"PropertyOrField\",\"propertyOrFieldName\":\"noSuchParameter\"}}]}"));
            // An unknown name in a formula surfaces as a FormatException that names the document
            // path and the field.
            Assert.Contains("Global[0]", badFormula.Message);
            Assert.Contains("BoostCostFormula", badFormula.Message);

            // A field value the loader rejects is likewise reported with the path LevelTemplate[0]
            // and the field name.
            var badField = Assert.Throws<FormatException>(() => GameData.Load("{\"Version\":\"1.0.0.0\",\"LevelTemplate\":[{\"Id\":1,\"Experience\":5}]}"));
            Assert.Contains("LevelTemplate[0]", badField.Message);
            Assert.Contains("Experience", badField.Message);
        }
    }
}
