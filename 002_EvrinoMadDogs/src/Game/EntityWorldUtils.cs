/*
 * Extension methods on EntityWorld that build the game's entities: the player and shop, inventory
 * items, campaigns, battles, timed processes, quests, battle passes, events, missions, and the
 * tactical grid, playcards, stuff, teams and premium cars. Each method checks its arguments before
 * touching the world, creates an entity that carries either a Tag or a group name, attaches
 * components whose collections start empty, calls Refresh, and returns the entity. The nested
 * constant classes hold the tag strings, the group names, and the keys that the process methods
 * write into ProcessComponent.Parameters. The only state these methods share is the world passed
 * in.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// Static so that every method can be an extension; the world is the first parameter of each,
    /// and each throws ArgumentNullException for a null world before any other step.
    /// </summary>
    public static class EntityWorldUtils
    {
        /// <summary>
        /// Strings assigned to Entity.Tag by the methods below for entities that are looked up by
        /// tag rather than by group: PLAYER, SHOP, BATTLE and GRID are the ones set here.
        /// </summary>
        public static class Tags
        {
            public const string PLAYER = "PLAYER";
            public const string SHOP = "SHOP";
            public const string STAGE = "STAGE";
            public const string GRID = "GRID";
            public const string BATTLE = "BATTLE";
        }

        /// <summary>
        /// Group names passed to world.CreateEntity. The stored string, not the constant name, is
        /// the group key, and some differ from their names (DAILY_QUEST is "DAILYQUEST"), so
        /// changing a value changes which group existing lookups by that string will find.
        /// </summary>
        public static class Groups
        {
            public const string ITEM = "ITEM";
            public const string PLAYCARD = "PLAYCARD";
            public const string STUFF = "STUFF";
            public const string TEAM = "TEAM";
            public const string PROCESS = "PROCESS";
            public const string DAILY_QUEST = "DAILYQUEST";
            public const string CAMPAIGN = "CAMPAIGN";
            public const string BATTLE_PASS = "BATTLEPASS";
            public const string PREMIUM_CAR = "PREMIUM_CAR";
            public const string GAME_EVENT = "GAME_EVENT";
            public const string LOCATION = "LOCATION";
            public const string SINGLE_MISSION = "SINGLEMISSION";
            public const string RAID_MISSION = "RAIDMISSION";
        }

        /// <summary>
        /// Keys into ProcessComponent.Parameters, a Dictionary&lt;string, object&gt;. The process
        /// methods below store template ids as strings and PLAYCARD_TRAINING_EXPERIENCE as a boxed
        /// int, so code that reads a key must cast to the type written here.
        /// </summary>
        public static class ProcessParams
        {
            public const string TALENT_TRAINING_TEMPLATE_ID = "TemplateId";
            public const string BUFF_TEMPLATE_ID = "BuffTemplateId";
            public const string LOCATION_ID = "LocationId";
            public const string RAID_TYPE_ID = "RaidTypeId";
            public const string GANG_ITEM_ID = "GangItemId";
            public const string IS_ADVERTISEMENT = "IsAdvertisement";
            public const string PLAYCARD_TRAINING_EXPERIENCE = "TrainingExperience";
            public const string TRIAL_TOKEN_TEMPLATE_ID = "TrialTokenTemplateId";
            public const string EQUIPMENT_TEMPLATE_ID = "EquipmentTemplateId";
            public const string CAR_SHELL_TEMPLATE_ID = "CarShellTemplateId";
        }

        /// <summary>
        /// Creates the single PLAYER-tagged entity with a PlayerComponent whose collections are all
        /// empty and ready to be filled.
        /// </summary>
        public static Entity CreatePlayer(this EntityWorld world)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));

            var result = world.CreateEntity();
            result.Tag = Tags.PLAYER;
            // CrossPromoIds and CompletedDailyQuestIds compare with InvariantCultureIgnoreCase, so
            // "Quest1" and "quest1" count as one id; the other string-keyed collections use the
            // default case-sensitive comparer. The argument 1 for NumberRouletteSpin is only an
            // initial capacity and the dictionary still grows.
            result.AddComponent(new PlayerComponent()
            {
                UsedPromoCodes = new HashSet<string>(),
                AchievementCompletionDates = new Dictionary<string, DateTime>(),
                Trackers = new Dictionary<string, long>(),
                SplitTests = new Dictionary<string, string>(),
                RaidCounterByType = new Dictionary<string, int>(),
                CrossPromoIds = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase),
                CompletedDailyQuestIds = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase),
                NumberRouletteSpin = new Dictionary<string, int>(1)
            });
            // Refresh comes after the last AddComponent here and in every other method of this
            // class, so the entity is refreshed with its full set of components.
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Creates the SHOP-tagged entity; unlocked, bought and free items, cycle reward timers and
        /// special offers all start empty.
        /// </summary>
        public static Entity CreateShop(this EntityWorld world)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));

            var result = world.CreateEntity();
            result.Tag = Tags.SHOP;
            result.AddComponent(new ShopComponent()
            {
                UnlockedItems = new OrderedSet<string>(),
                BoughtItems = new Dictionary<string, int>(),
                FreeItems = new Dictionary<string, int>(),
                CycleRewardTimers = new Dictionary<string, long>(),
                ActiveSpecialOffers = new Dictionary<string, long>()
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Creates an inventory item in the ITEM group. quantity is stored as given, with no range
        /// check.
        /// </summary>
        public static Entity CreateItem(this EntityWorld world, int itemId, ItemTemplate itemTemplate, int quantity, ItemFlags flags = ItemFlags.None)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (itemTemplate == null) throw new ArgumentNullException(nameof(itemTemplate));

            var result = world.CreateEntity(Groups.ITEM);
            // Flags are the template's InitialFlags OR'd with the caller's flags, so a caller can
            // add flags but never clear one the template sets; for example template flags A with
            // flags B gives A|B, and the default ItemFlags.None leaves the template's flags
            // unchanged.
            result.AddComponent(new ItemComponent()
            {
                Id = itemId,
                TemplateId = itemTemplate.Id,
                Flags = itemTemplate.InitialFlags | flags,
                Quantity = quantity
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Creates a CAMPAIGN group entity whose last completed mission id must not be null, while
        /// its set of completed mission ids starts empty.
        /// </summary>
        public static Entity CreateCampaign(this EntityWorld world, string lastCampaignMissionId)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (lastCampaignMissionId == null) throw new ArgumentNullException(nameof(lastCampaignMissionId));

            var result = world.CreateEntity(Groups.CAMPAIGN);
            result.AddComponent(new CampaignComponent()
            {
                LastCompletedMissionId = lastCampaignMissionId,
                CompletedMissionIds = new HashSet<string>()
            });
            result.Refresh();

            return result;
        }

        /// <param name="world">Игровой объект, в рамках которого создается сущность</param>
        /// <param name="mapId">Идентификатор карты, на которой происходит эта баталия</param>
        /// <param name="battleRoomId">Идентификатор комнаты, в которой проходит баталия</param>
        /// <param name="playcardItemIds">Кодовые номера, данные отряду игроков для идентификации его компонентов</param>
        /// <param name="carItemId">Кодовый номер броневика игроков для идентификации его компонентов</param>
        /// <param name="itemIds">Перечень кодовых номеров всех предметов, которыми будут оперировать действия, происходящие на этой миссии</param>
        /// <param name="startTime">Время запуска миссии в формате времени Unix</param>
        public static Entity CreateBattle(this EntityWorld world, string mapId, string battleRoomId, List<int> playcardItemIds, int carItemId, List<int> itemIds, long startTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (mapId == null) throw new ArgumentNullException(nameof(mapId));
            if (battleRoomId == null) throw new ArgumentNullException(nameof(battleRoomId));
            if (playcardItemIds == null) throw new ArgumentNullException(nameof(playcardItemIds));
            if (itemIds == null) throw new ArgumentNullException(nameof(itemIds));

            var result = world.CreateEntity();
            result.Tag = Tags.BATTLE;
            // The item id lists are assigned to the component as they were passed in.
            result.AddComponent(new BattleComponent()
            {
                MapId = mapId,
                BattleRoomId = battleRoomId,
                PlaycardItemIds = playcardItemIds,
                CarItemId = carItemId,
                ItemIds = itemIds
            });
            // The start time goes into a separate StartedComponent rather than into
            // BattleComponent; CreateDailyQuest uses the same component for its own start time.
            result.AddComponent(new StartedComponent()
            {
                StartedAt = startTime
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// The process methods below share one shape: each checks its arguments, creates an entity
        /// in the PROCESS group, and fills a ProcessComponent with the caller's id, a ProcessType,
        /// the [startTime, endTime] window, the ids of the items it involves and type-specific
        /// Parameters. This one involves only the case item and stores no parameters.
        /// </summary>
        public static Entity CreateCaseOpenProcess(this EntityWorld world, int processId, int caseItemId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            // startTime equal to endTime is allowed, giving a zero-length process; only a start
            // after the end throws, and the exception names endTime.
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.CaseOpen,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int> { caseItemId },
                Parameters = new Dictionary<string, object>()
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Talent training for one playcard: the playcard is the single involved item and the
        /// talent template id is stored under TALENT_TRAINING_TEMPLATE_ID.
        /// </summary>
        public static Entity CreateTalentTrainingProcess(this EntityWorld world, int processId, int playcardItemId, string talentTemplateId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (talentTemplateId == null) throw new ArgumentNullException(nameof(talentTemplateId));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.TalentTraining,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int> { playcardItemId },
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.TALENT_TRAINING_TEMPLATE_ID, talentTemplateId }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A buff involves no items; InvolvedItemIds stays empty and only the buff template id is
        /// stored.
        /// </summary>
        public static Entity CreateBuffProcess(this EntityWorld world, int processId, string buffTemplateId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (buffTemplateId == null) throw new ArgumentNullException(nameof(buffTemplateId));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.Buff,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int>(),
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.BUFF_TEMPLATE_ID, buffTemplateId }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A raid also involves no items; it is described only by LOCATION_ID and RAID_TYPE_ID,
        /// both required to be non-null.
        /// </summary>
        public static Entity CreateRaidProcess(this EntityWorld world, int processId, string locationId, string raidTypeId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (locationId == null) throw new ArgumentNullException(nameof(locationId));
            if (raidTypeId == null) throw new ArgumentNullException(nameof(raidTypeId));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.Raid,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int>(),
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.LOCATION_ID, locationId },
                    { ProcessParams.RAID_TYPE_ID, raidTypeId }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Playcard training: the experience is an int, stored boxed under
        /// PLAYCARD_TRAINING_EXPERIENCE, so a reader must unbox it as int. It is not range-checked.
        /// </summary>
        public static Entity CreateTrainingProcess(this EntityWorld world, int processId, int playcardItemId, int experience, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.PlaycardTraining,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int> { playcardItemId },
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.PLAYCARD_TRAINING_EXPERIENCE, experience }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Equipping a playcard: the playcard is the involved item and EQUIPMENT_TEMPLATE_ID holds
        /// the equipment template to apply.
        /// </summary>
        public static Entity CreatePlaycardEquippingProcess(this EntityWorld world, int processId, int playcardItemId, string equipmentTemplateId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (equipmentTemplateId == null) throw new ArgumentNullException(nameof(equipmentTemplateId));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.PlaycardEquipping,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int> { playcardItemId },
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.EQUIPMENT_TEMPLATE_ID, equipmentTemplateId }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A trial involves no items and keeps only the trial token template id.
        /// </summary>
        public static Entity CreateTrialProcess(this EntityWorld world, int processId, string trialTokenTemplateId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (trialTokenTemplateId == null) throw new ArgumentNullException(nameof(trialTokenTemplateId));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.Trial,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int>(),
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.TRIAL_TOKEN_TEMPLATE_ID, trialTokenTemplateId }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Reloading a premium car: the car is the involved item and the shell template id is
        /// stored under CAR_SHELL_TEMPLATE_ID.
        /// </summary>
        public static Entity CreateCarReloadingProcess(this EntityWorld world, int processId, int premiumCarItemId, string shellTemplateId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.CarReloading,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int> { premiumCarItemId },
                Parameters = new Dictionary<string, object>
                {
                    { ProcessParams.CAR_SHELL_TEMPLATE_ID, shellTemplateId }
                }
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Free healing involves the first-aid item and, like case opening, stores no parameters,
        /// though Parameters is still an empty dictionary rather than null.
        /// </summary>
        public static Entity CreateFreeHealingProcess(this EntityWorld world, int processId, int firstAidItemId, long startTime, long endTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (startTime > endTime) throw new ArgumentOutOfRangeException(nameof(endTime));

            var result = world.CreateEntity(Groups.PROCESS);
            result.AddComponent(new ProcessComponent()
            {
                Id = processId,
                Type = ProcessType.FreeHealing,
                StartTime = startTime,
                EndTime = endTime,
                InvolvedItemIds = new OrderedSet<int> { firstAidItemId },
                Parameters = new Dictionary<string, object>()
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A DAILYQUEST group entity: the quest id plus a StartedComponent recording when it began.
        /// </summary>
        public static Entity CreateDailyQuest(this EntityWorld world, string dailyQuestId, long startTime)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));

            var result = world.CreateEntity(Groups.DAILY_QUEST);
            result.AddComponent(new DailyQuestComponent() { Id = dailyQuestId });
            result.AddComponent(new StartedComponent() { StartedAt = startTime });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A BATTLEPASS group entity. Start time and duration are stored as given and not
        /// validated; status defaults to Planned when the caller omits it.
        /// </summary>
        public static Entity CreateBattlePass(this EntityWorld world, string battlePassTemplateId, long startTime, long duration, BattlePassStatus status = BattlePassStatus.Planned)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (battlePassTemplateId == null) throw new ArgumentNullException(nameof(battlePassTemplateId));

            var result = world.CreateEntity(Groups.BATTLE_PASS);
            result.AddComponent(new BattlePassComponent()
            {
                Id = battlePassTemplateId,
                StartTime = startTime,
                Status = status,
                Duration = duration
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Adds the caller's GameEventComponent as it is, so the caller must build it fully before
        /// calling.
        /// </summary>
        public static Entity CreateGameEvent(this EntityWorld world, GameEventComponent gameEventComponent)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (gameEventComponent == null) throw new ArgumentNullException(nameof(gameEventComponent));

            var result = world.CreateEntity(Groups.GAME_EVENT);
            result.AddComponent(gameEventComponent);
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A strategy mission (group LOCATION) for the template; an enabled one is available to start.
        /// </summary>
        public static Entity CreateMission(this EntityWorld world, MissionTemplate missionTemplate, bool isEnabled)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (missionTemplate == null) throw new ArgumentNullException(nameof(missionTemplate));

            var result = world.CreateEntity(Groups.LOCATION);
            result.AddComponent(new Components.Strategy.MissionComponent()
            {
                TemplateId = missionTemplate.Id,
                PlaycardItemIds = new List<int>(),
                ItemIds = new OrderedSet<int>()
            });
            if (isEnabled) result.AddComponent(new EnabledComponent());
            result.Refresh();

            return result;
        }

        /// <summary>
        /// The raid slot of one tier (group RAIDMISSION), with no template yet. Its timer holds the
        /// expiration; it starts at the end of time and only moves earlier.
        /// </summary>
        public static Entity CreateRaidMission(this EntityWorld world, GameParameters.RaidMissionTier tier)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));

            var result = world.CreateEntity(Groups.RAID_MISSION);
            result.AddComponent(new RaidMissionComponent()
            {
                Tier = tier,
                RequiredPlaycardsTemplateIds = new List<string>()
            });
            // The timer starts at long.MaxValue, the largest possible tick count.
            result.AddComponent(new TimerComponent() { Ticks = long.MaxValue });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A story chapter (group SINGLEMISSION) listing its single missions by template id.
        /// </summary>
        public static Entity CreateMissionChapter(this EntityWorld world, string chapterId, string previousChapterId, List<string> missionTemplateIds)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (chapterId == null) throw new ArgumentNullException(nameof(chapterId));
            if (missionTemplateIds == null) throw new ArgumentNullException(nameof(missionTemplateIds));

            var result = world.CreateEntity(Groups.SINGLE_MISSION);
            result.AddComponent(new MissionChapterComponent()
            {
                ChapterId = chapterId,
                PreviousChapter = previousChapterId,
                MissionTemplateIds = missionTemplateIds,
                MissionsIds = new List<int>()
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// A single mission of a chapter (group SINGLEMISSION), not passed yet.
        /// </summary>
        public static Entity CreateSingleMission(this EntityWorld world, string templateMissionId, string chapterId, List<string> requiredMissionTemplateIds)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (templateMissionId == null) throw new ArgumentNullException(nameof(templateMissionId));
            if (chapterId == null) throw new ArgumentNullException(nameof(chapterId));
            if (requiredMissionTemplateIds == null) throw new ArgumentNullException(nameof(requiredMissionTemplateIds));

            var result = world.CreateEntity(Groups.SINGLE_MISSION);
            result.AddComponent(new SingleMissionComponent()
            {
                TemplateMissionId = templateMissionId,
                ChapterId = chapterId,
                RequiredMissionTemplateIds = requiredMissionTemplateIds
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Tactical mission: a GRID-tagged entity holding both the cell grid built from the map and
        /// the mission state, with Turn and Round starting at 0.
        /// </summary>
        public static Entity CreateMission(this EntityWorld world, Map map, TeamId roundEndingTeam, int worldLevel)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (map == null) throw new ArgumentNullException(nameof(map));

            var result = world.CreateEntity();
            result.Tag = Tags.GRID;

            int width = map.Location.Width, height = map.Location.Height;
            var gridBytes = map.Location.Grid.ToBuffer();
            // The grid buffer must hold exactly one byte per cell. This guard means the loop below
            // reads every byte once and never runs past the end.
            if (gridBytes.Length != width * height) throw new InvalidOperationException($"Invalid grid width or height. Grid definition bytes length {gridBytes.Length}, width: {width}, height: {height}.");

            // Cells are indexed [x][y] (column first), but the bytes are laid out row by row, with
            // y in the outer loop and x in the inner one, so cell (x, y) comes from byte y * width
            // + x. With width 3 and height 2, byte 4 lands in cells[1][1].
            var cells = new CellState[width][];
            int bIndex = 0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Each column array is allocated on its first visit, during the y = 0 row.
                    // With height 0 the loop never runs and the columns stay null.
                    if (cells[x] == null) cells[x] = new CellState[height];
                    cells[x][y] = (CellState) gridBytes[bIndex++];
                }
            }

            result.AddComponent(new GridComponent()
            {
                Width = width,
                Height = height,
                Cells = cells
            });
            result.AddComponent(new Components.Tactical.MissionComponent()
            {
                MapId = map.Id,
                PlaycardsTurnOrder = new List<int>(),
                Turn = 0,
                Round = 0,
                WorldLevel = worldLevel,
                RoundEndingTeam = roundEndingTeam
            });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Tactical playcard in the PLAYCARD group. All checks run before CreateEntity, so bad
        /// input throws without creating an entity. maxHp and hp must be positive and speed and
        /// evasion non-negative.
        /// </summary>
        public static Entity CreatePlaycard(this EntityWorld world, Components.Tactical.PlaycardComponent playcardComponent, Point position, TeamId team, int maxHp, int hp, float evasion, float speed, int actionPoints, OrderedSet<Ability> abilities)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (playcardComponent == null) throw new ArgumentNullException(nameof(playcardComponent));
            if (maxHp <= 0) throw new ArgumentOutOfRangeException(nameof(maxHp));
            if (hp <= 0) throw new ArgumentOutOfRangeException(nameof(hp));
            if (speed < 0) throw new ArgumentOutOfRangeException(nameof(speed));
            // hp above maxHp is clamped rather than rejected: hp 15 with maxHp 10 starts the
            // playcard at 10 of 10.
            if (hp > maxHp) hp = maxHp;

            if (evasion < 0) throw new ArgumentOutOfRangeException(nameof(evasion));

            var result = world.CreateEntity(Groups.PLAYCARD);
            result.AddComponent(playcardComponent);
            result.AddComponent(new PositionComponent { X = position.X, Y = position.Y });
            result.AddComponent(new TeamComponent() { Id = team });
            result.AddComponent(new EffectsComponent()
            {
                Active = new List<Effect>(),
                Applied = new List<Effect>()
            });
            result.AddComponent(new HealthComponent() { HitPoints = hp, MaxHitPoints = maxHp });
            // A null ability set becomes an empty OrderedSet, so AbilitiesComponent.All is never
            // null for entities built here.
            result.AddComponent(new AbilitiesComponent() { All = abilities ?? new OrderedSet<Ability>() });
            // Speed 0 is valid and adds no MovementComponent, so the playcard has no movement
            // component at all rather than one with zero speed.
            if (speed > 0) result.AddComponent(new MovementComponent() { Speed = speed });
            // DamageReductions starts empty; evasion is the only defence value taken from the
            // caller.
            result.AddComponent(new DefenceComponent() { Evasion = evasion, DamageReductions = new Dictionary<int, float>() });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// TEAM group entity. Every team starts with 0 of a maximum of 4 action points.
        /// </summary>
        public static Entity CreateTeam(this EntityWorld world, TeamId team, bool hasTurn, bool isNpcTeam)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));

            var result = world.CreateEntity(Groups.TEAM);
            result.AddComponent(new TeamComponent() { Id = team });
            result.AddComponent(new ActivityComponent() { MaxActionPoints = 4, ActionPoints = 0 });
            // Whose turn it is is marked by an EnabledComponent on that team's entity.
            if (hasTurn)
            {
                result.AddComponent(new EnabledComponent());
            }

            // NPC teams are marked by an AiComponent; player teams have none.
            if (isNpcTeam)
            {
                result.AddComponent(new AiComponent());
            }
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Stuff uses the same checks, clamping and components as CreatePlaycard, except that it
        /// has no speed and never gets a MovementComponent. It is added to the STUFF group.
        /// </summary>
        public static Entity CreateStuff(this EntityWorld world, StuffComponent stuffComponent, Point position, TeamId team, int maxHp, int hp, float evasion, int actionPoints, OrderedSet<Ability> abilities)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (stuffComponent == null) throw new ArgumentNullException(nameof(stuffComponent));
            if (maxHp <= 0) throw new ArgumentOutOfRangeException(nameof(maxHp));
            if (hp <= 0) throw new ArgumentOutOfRangeException(nameof(hp));
            if (hp > maxHp) hp = maxHp;
            if (evasion < 0) throw new ArgumentOutOfRangeException(nameof(evasion));

            var result = world.CreateEntity(Groups.STUFF);
            result.AddComponent(stuffComponent);
            result.AddComponent(new PositionComponent { X = position.X, Y = position.Y });
            result.AddComponent(new TeamComponent() { Id = team });
            result.AddComponent(new EffectsComponent()
            {
                Active = new List<Effect>(),
                Applied = new List<Effect>()
            });
            result.AddComponent(new HealthComponent() { HitPoints = hp, MaxHitPoints = maxHp });
            result.AddComponent(new AbilitiesComponent() { All = abilities ?? new OrderedSet<Ability>() });
            result.AddComponent(new DefenceComponent() { Evasion = evasion, DamageReductions = new Dictionary<int, float>() });
            result.Refresh();

            return result;
        }

        /// <summary>
        /// Premium car in the PREMIUM_CAR group with position, team and abilities only: it gets no
        /// health, defence or effects components, and there are no stat arguments to validate. A
        /// null ability set becomes an empty one.
        /// </summary>
        public static Entity CreatePremiumCar(this EntityWorld world, Components.Tactical.PremiumCarComponent premiumCarComponent, Point position, TeamId team, OrderedSet<Ability> abilities)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));
            if (premiumCarComponent == null) throw new ArgumentNullException(nameof(premiumCarComponent));

            var result = world.CreateEntity(Groups.PREMIUM_CAR);
            result.AddComponent(premiumCarComponent);
            result.AddComponent(new PositionComponent { X = position.X, Y = position.Y });
            result.AddComponent(new TeamComponent() { Id = team });
            result.AddComponent(new AbilitiesComponent() { All = abilities ?? new OrderedSet<Ability>() });
            result.Refresh();

            return result;
        }
    }
}
