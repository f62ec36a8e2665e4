namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class PlaycardTemplatesId
    {
        public const string Agnes = "Agnes";
        public const string Alf = "Alf";
        public const string AnnaFlame = "AnnaFlame";
        public const string AugieAnt = "AugieAnt";
        public const string Avila = "Avila";
        public const string Bane = "Bane";
        public const string Barger = "Barger";
        public const string Behemoth = "Behemoth";
        public const string Bigman = "Bigman";
        public const string Bishop = "Bishop";
        public const string Bola = "Bola";
        public const string BorisRazor = "BorisRazor";
        public const string BrickTop = "BrickTop";
        public const string Bubble = "Bubble";
        public const string Butcher = "Butcher";
        public const string Cholo = "Cholo";
        public const string Coffey = "Coffey";
        public const string ConyWhite = "ConyWhite";
        public const string ElPerro = "ElPerro";
        public const string Escobar = "Escobar";
        public const string FatherLouie = "FatherLouie";
        public const string Gacy = "Gacy";
        public const string Ghost = "Ghost";
        public const string Ivan = "Ivan";
        public const string Jefferson = "Jefferson";
        public const string JimCoal = "JimCoal";
        public const string Jixer = "Jixer";
        public const string LuckyVick = "LuckyVick";
        public const string Ludmila = "Ludmila";
        public const string Luigi = "Luigi";
        public const string MasterLao = "MasterLao";
        public const string MatsubaKay = "MatsubaKay";
        public const string MessengerRay = "MessengerRay";
        public const string Mia = "Mia";
        public const string Mickey = "Mickey";
        public const string MingMing = "MingMing";
        public const string Nora = "Nora";
        public const string Pablo = "Pablo";
        public const string Paca = "Paca";
        public const string Peso = "Peso";
        public const string Pigzby = "Pigzby";
        public const string President = "President";
        public const string Roland = "Roland";
        public const string SWAT = "SWAT";
        public const string Sheriff = "Sheriff";
        public const string ShortyCheng = "ShortyCheng";
        public const string Surgeon = "Surgeon";
        public const string Teresa = "Teresa";
        public const string Thug = "Thug";
        public const string Whitey = "Whitey";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class UtilityItemTemplatesId
    {
        public const string AntipersonnelMine = "AntipersonnelMine";
        public const string ArmorPiercingAmmo = "ArmorPiercingAmmo";
        public const string FirstAid = "FirstAid";
        public const string Flamethrower = "Flamethrower";
        public const string Grenade = "Grenade";
        public const string MolotovCocktail = "MolotovCocktail";
        public const string RPG = "RPG";
        public const string Stimulant = "Stimulant";
        public const string Taser = "Taser";
        public const string Trap = "Trap";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class TrackerId
    {
        public const string DefeatTracker = "DefeatTracker";
        public const string InAppPurchaseSpentCurrency = "InAppPurchaseSpentCurrency";
        public const string InAppPurchases = "InAppPurchases";
        public const string PveDefeatTracker = "PveDefeatTracker";
        public const string PveLoseSteak = "PveLoseSteak";
        public const string PveVictorySteak = "PveVictorySteak";
        public const string PveVictoryTracker = "PveVictoryTracker";
        public const string PvpLoseSteak = "PvpLoseSteak";
        public const string PvpVictorySteak = "PvpVictorySteak";
        public const string PvpWinsDominantOffer = "PvpWinsDominantOffer";
        public const string RaidsCompleted = "RaidsCompleted";
        public const string RaidsStarted = "RaidsStarted";
        public const string VictoryTracker = "VictoryTracker";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class TutorialBattleHintsId
    {
        public const string FirstBattleAutobattle = "FirstBattleAutobattle";
        public const string FirstBattleConfirmMove = "FirstBattleConfirmMove";
        public const string FirstBattleSelectAttack = "FirstBattleSelectAttack";
        public const string FirstBattleSelectAttackTarget = "FirstBattleSelectAttackTarget";
        public const string FirstBattleSelectBishop = "FirstBattleSelectBishop";
        public const string FirstBattleSelectBoris = "FirstBattleSelectBoris";
        public const string StartMissionChangePlaycard = "StartMissionChangePlaycard";
        public const string StartMissionPresidentChoice = "StartMissionPresidentChoice";
        public const string TutorialBattleSecondIvanSelectAbilityHint = "TutorialBattleSecondIvanSelectAbilityHint";
        public const string TutorialGDFirstBattleGetRewardHint = "TutorialGDFirstBattleGetRewardHint";
        public const string TutorialGDSecondBattleArrowHint = "TutorialGDSecondBattleArrowHint";
        public const string TutorialGDSingleCampaignArrow = "TutorialGDSingleCampaignArrow";
        public const string arena_step_01 = "arena_step_01";
        public const string arena_step_03 = "arena_step_03";
        public const string arena_step_05 = "arena_step_05";
        public const string arena_step_07 = "arena_step_07";
        public const string arena_step_08 = "arena_step_08";
        public const string base_step_06 = "base_step_06";
        public const string base_step_07 = "base_step_07";
        public const string base_step_08 = "base_step_08";
        public const string base_step_10 = "base_step_10";
        public const string base_step_12 = "base_step_12";
        public const string base_step_14 = "base_step_14";
        public const string base_step_14_2 = "base_step_14_2";
        public const string base_step_15 = "base_step_15";
        public const string car_attack_step_03 = "car_attack_step_03";
        public const string car_attack_step_04 = "car_attack_step_04";
        public const string car_christmas_attack_step_03 = "car_christmas_attack_step_03";
        public const string car_christmas_attack_step_04 = "car_christmas_attack_step_04";
        public const string drone_step_01 = "drone_step_01";
        public const string drone_step_02 = "drone_step_02";
        public const string drone_step_03 = "drone_step_03";
        public const string drone_step_05 = "drone_step_05";
        public const string drone_step_07 = "drone_step_07";
        public const string drone_step_08 = "drone_step_08";
        public const string drone_step_10 = "drone_step_10";
        public const string drone_step_11 = "drone_step_11";
        public const string upgrade_step_01 = "upgrade_step_01";
        public const string upgrade_step_02 = "upgrade_step_02";
        public const string upgrade_step_04 = "upgrade_step_04";
        public const string upgrade_step_06 = "upgrade_step_06";
        public const string upgrade_step_07 = "upgrade_step_07";
    }

    /// <summary>
    /// Universal item types identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum ItemType : uint
    {
        None = 0,
        Undefined = 0,
        Special = 1,
        Weapon = 2,
        WeaponModification = 3,
        UtilityItem = 4,
        Car = 5,
        Goods = 10,
        Playcard = 11,
        Case = 12,
        Talent = 13,
        PlaycardSkin = 14,
        UpgradeToken = 15,
        BuffToken = 16,
        Gang = 17,
        ArmorItem = 18,
        AmmoItem = 19,
        PlaycardEquipment = 20,
        TrialToken = 21,
        BattlePass = 22,
        FirstAidKit = 23,
        CarShell = 24,
        FreeHealingToken = 25,
        Key = 26,
        PremiumCarToken = 27,
        PeriodicRewardToken = 28,
        Chest = 29,
        EventKey = 30,
        EventEnergy = 31,
    }

    /// <summary>
    /// Point types identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum PointerType : uint
    {
        Empty = 0,
        Hand = 1,
        Arrow = 2,
    }

    /// <summary>
    /// Playcard's class
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum PlaycardClass : ulong
    {
        None = 0,
        Sniper = 1,
        Solder = 2,
        Scout = 3,
        Tank = 4,
        Killer = 5,
        Housebreaker = 6,
    }

    /// <summary>
    /// Payment methods identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum PaymentMethod : uint
    {
        None = 0,
        CreditCard = 1,
        Crypto = 2,
        PayPal = 3,
        Sepa = 4,
    }

    /// <summary>
    /// User marker's identifier
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.FlagsAttribute()]
    public enum UserMarkerId : uint
    {
        None = 0,
        Paying = 1,
        Google = 2,
        Ios = 4,
        MailRu = 8,
        Facebook = 16,
        Telnetec = 32,
    }

    /// <summary>
    /// Location zone kinds identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum LocationZoneKind : uint
    {
        None = 0,
        CapturePoint = 1,
        StuffSpawnPoint = 2,
    }

    /// <summary>
    /// Icon sizes identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum SizeOfIcon : uint
    {
        Default = 0,
        Small = 1,
        Medium = 2,
        Big = 3,
    }

    /// <summary>
    /// Shop types identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum ShopType : uint
    {
        None = 0,
        Event = 1,
        CycleReward = 2,
        Exchange = 3,
    }

    /// <summary>
    /// Playcard gambling offer rules flags
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.FlagsAttribute()]
    public enum OfferRuleRules : uint
    {
        None = 0,
        gameLoaded = 1,
        pvpWin = 2,
        pvpLoose = 4,
        afterDailyQuest = 8,
        pveWin = 16,
        pveLoose = 32,
        afterCasino = 64,
        afterGang = 128,
        afterMontlyReward = 256,
    }

    /// <summary>
    /// Types of offer for ui popup specialAdd
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum SpecialOfferOfferUiType : uint
    {
        None = 0,
        simple = 1,
        onePlaycard = 2,
        fourPlaycards = 3,
        box = 4,
        character = 5,
        premiumCar = 6,
        medkit = 7,
        friday = 8,
        newyear = 9,
        playcardTypeB = 10,
        tribe = 11,
        banklink = 12,
        playcardTypeSpecial = 13,
        clear = 14,
    }

    /// <summary>
    /// Subscription benefits' menu icon identifier
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum SubscriptionBenefitsIcon : uint
    {
        None = 0,
        MoneyRewardBonus = 1,
        RatingRewardBonus = 2,
        ExperienceRewardBonus = 3,
        RaidBoost = 4,
        DailyReward = 5,
        GoldReward = 6,
        BattlePass = 7,
        FreeCar = 8,
        HitPointsRegenerationBoost = 9,
    }

    /// <summary>
    /// Utility item template type
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum UtilityItemTemplateKind : uint
    {
        None = 0,
        Armor = 1,
        Granade = 2,
        Medicine = 3,
        Mine = 4,
        Armanent = 5,
    }

    /// <summary>
    /// Playcard skin's template sex types
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum PlaycardSkinTemplateSex : uint
    {
        None = 0,
        Male = 1,
        Female = 2,
    }

    /// <summary>
    /// Playcard equipment rarity types
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum PlaycardEquipmentRarity : uint
    {
        None = 0,
        Common = 1,
        Uncommon = 2,
        Rare = 3,
    }

    /// <summary>
    /// Playcard equipment slot identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum PlaycardEquipmentSlot : uint
    {
        None = 0,
        Slot1 = 1,
        Slot2 = 2,
        Slot3 = 3,
        Slot4 = 4,
        Slot5 = 5,
    }

    /// <summary>
    /// Status of promo code for player
    /// </summary>
    public enum PromoCodePlayerStatus
    {
        All,
        New,
        Old,
    }

    /// <summary>
    /// Roullete roll types
    /// </summary>
    public enum RouletteRollType
    {
        Free,
        Advertisement,
        Payed,
        Default,
    }

    /// <summary>
    /// Season status ids
    /// </summary>
    public enum SeasonStatus
    {
        Running,
        Rewarding,
        Finished,
    }

    /// <summary>
    /// Status of tournament for player
    /// </summary>
    public enum TournamentStatus
    {
        Pending,
        Running,
        Halting,
        Finished,
    }

    /// <summary>
    /// Stuff template item sizes identifier table
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum StuffTemplateSize : uint
    {
        None = 0,
        SmallObject = 1,
        LargeObject = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.Flags()]
    public enum TutorialBattleHintsPositionOnScreen : uint
    {
        Center = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        MarginHorizonal = 16,
        MarginVertical = 32,
    }

    /// <summary>
    /// Points of tutorial step secondary arrow to UI
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum TutorialGDStepSecondaryArrowTarget : uint
    {
        None = 0,
        MainGalleryButton = 1,
        TopPanelExitState = 2,
        MainBankButton = 3,
        MainTrainButton = 4,
        TutorialMission1 = 5,
        TutorialMission3 = 6,
        PvEStartButton = 7,
        BattlePlaycardBorisRazor = 8,
        BattlePlaycardBishop = 9,
        BattleMoveButton = 10,
        BattleAttackButton = 11,
        BattleAbilityButton = 12,
        BattleUtilityButton = 13,
        BattleConfirm = 14,
        BattlePlaycardPresident = 15,
        BattlePlaycardIvan = 16,
        MainGang = 17,
        MainCasino = 18,
        GangUpgradeButton = 19,
        GangPlaycardIvan = 20,
        GangPlaycardBishop = 21,
        GangPlaycardPresident = 22,
        GangPlaycardBorisRazor = 23,
        PlaycardInfoUpgradeButton = 24,
        UiPopupBuyButton = 25,
        CampaignMission0_3 = 26,
        CampaignMission0_4 = 27,
        AutoBattleButton = 28,
        MainGlobalMap = 29,
        RaidMissionOnMap = 30,
        EquipmentSlot1 = 31,
        ItemSelectSelectButton = 32,
        BattlePlaycardLudmila = 33,
        CampaignMission0_5 = 34,
        PopUpTextButton = 35,
        ShopLotPVEEnargy_time = 36,
        PlaycardCampaignSquadBorisRazor = 37,
        PlaycardCampaignChangeDoneButton = 38,
        PlaycardEquipmentTabInfo = 39,
        PlaycardEquipmentTabUtility = 40,
        PlaycardEquipmentTabArmor = 41,
        PlaycardEquipmentTabAmmo = 42,
        PlaycardEquipmentBuyButton = 43,
        PlaycardEquipmentEquipButton = 44,
        PlaycardCampaignSquadIvan = 45,
        PlaycardCampaignSquadPresident = 46,
        PlaycardCampaignSquadLudmila = 47,
        MainDailyQuestButton = 48,
        MainCasinoButton = 49,
        MainTrainingButton = 50,
        DailyQuestTargetDailyQuest185 = 51,
        CasinoFreeRoll = 52,
        QuestCollectRewardButton = 53,
        GangPlaycardLudmila = 54,
        TrainButton = 55,
        TrainingSlotLudmila = 56,
        TrainingSlotPresident = 57,
        TrainingSlotBorisRazor = 58,
        TrainBoostButton = 59,
        CampaignMission0_6 = 60,
        CampaignMission0_7 = 61,
        CampaignMission0_8 = 62,
        CampaignMission0_9 = 63,
        MainPvPButton = 64,
        BriberyPlusButton = 65,
        PvPStartButton = 66,
        NextButton = 67,
        SkipButton = 68,
    }

    /// <summary>
    /// Condition of transition to next sub step
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum TutorialGDStepSecondaryMoveToNextSubStep : uint
    {
        None = 0,
        Auto = 1,
        UiStateChanged = 2,
        AnimationEnd = 3,
        ActionTypeChanged = 4,
        BattleConfirmIsWaiting = 5,
        BattleWin = 6,
        BattleLoose = 7,
        BattleStarted = 8,
        BattlePlaycardChanged = 9,
        PlayerTurnStart = 10,
        GangPlaycardChanged = 11,
        PopUpOpened = 12,
        PopUpClosed = 13,
        AutoBattleModeOn = 14,
        RaidStarted = 15,
        RaidFinished = 16,
        ItemSelectOpened = 17,
        ItemSelectClosed = 18,
        BattlePlayerTurn = 19,
        BattleEnemyTurn = 20,
        SquadChanged = 21,
        SquadEquipmentPlaycardChanged = 22,
        SquadEquipmentTabInfoUpdated = 23,
        TrainingStarted = 24,
        TrainingSlotSelected = 25,
        TrainingFinished = 26,
        BriberyUsed = 27,
        PvPPressed = 28,
        CommandUsed = 29,
        CasinoAnimationStarted = 30,
        QuestFinished = 31,
    }

    /// <summary>
    /// List of precompiled strings
    /// </summary>
    public enum PrecompiledStringId
    {
        AuthEmail = 0,
        AuthErrorEmailIsAlreadyTaken,
        AuthErrorEmailIsInvalid,
        AuthErrorPasswordIsTooShort,
        AuthErrorResetPasswordFailed,
        AuthErrorTokenAlreadyUsed,
        AuthErrorTokenExpired,
        AuthErrorTokenFailed,
        AuthErrorTokenNotFound,
        AuthErrorUsernameHasAlreadyBeenTaken,
        AuthErrorUsernameIsInvalid,
        AuthErrorWrongEmailEntered,
        AuthErrorWrongPasswordEntered,
        AuthForgotPassword,
        AuthGoogle,
        AuthGuest,
        AuthInvalidEmail,
        AuthInvalidPassword,
        AuthLogin,
        AuthLoginError,
        AuthLoginErrorLabel,
        AuthPassword,
        AuthRegister,
        AuthRegisterError,
        AuthRegisterErrorLabel,
        AuthTerms,
        AuthTermsShadow,
        AuthUserAgreement,
        AuthUserAgreementShadow,
        BrimeLiaTerms,
        BrimeLiaWelcomeSecondRaw,
        BrimeLiaWelcomeTitle,
        ForgetPasswordEmailSentDescription,
        ForgetPasswordEmailSentTitle,
        ForgetPasswordEmailTitle,
        ForgetPasswordPasswordTitle,
        LoadingLabel,
        NewVersionAndroidDescription,
        NewVersionWebglDescription,
        PreloaderText1,
        PreloaderText10,
        PreloaderText2,
        PreloaderText3,
        PreloaderText4,
        PreloaderText5,
        PreloaderText6,
        PreloaderText7,
        PreloaderText8,
        PreloaderText9,
        TrialBuyAlreadyBoughtDescription,
        TrialBuyAlreadyBoughtTitle,
        TrialBuyFullAccessDescription,
        TrialBuyFullAccessTitle,
        TrialBuyTwoDaysAccessDescription,
        TrialBuyTwoDaysAccessTitle,
        TrialFullAccessLabel,
        TrialLoginLabel,
        TrialTwoDaysAccessLabel,
        TrialUnpaidDescription,
        TrialUnpaidTitle,
        accountDeletedDescription,
        accountDeletedTitle,
        askPremitionButton,
        askPremitionDescription,
        askPremitionPrivacy,
        askPremitionTermsOfService,
        askPremitionTitle,
        bannedTitle,
        contentDownloadButton,
        contentDownloadDescription,
        contentDownloadTitle,
        noConnectionDescription,
        noConnectionTitle,
        noInternetDescription,
        noInternetTitle,
        serverMaintenanceDescription,
        serverMaintenanceTitle,
        supportEmail,
        supportTitle,
        versionCheckButton,
        versionCheckWindowTitle,
    }

    [System.FlagsAttribute()]
    public enum UpdateTarget
    {
        Enemies = 1,
        Friends = 2,
        AttackPoints = 4,
        MovePoints = 8,
    }

    public enum MissionCompletionStatus
    {
        Victory,
        Defeat,
        Draw,
    }

    public enum MissionVictoryType
    {
        TechnicalVictory,
        Surrender,
        Elimination,
    }

    /// <summary>
    /// Groups of UI report trackers
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum UiReportTrackersGroup : uint
    {
        None = 0,
        Balance = 1,
        MoneySpend = 2,
        GoldSpend = 3,
        MoneyEarn = 4,
        GoldEarn = 5,
    }

    /// <summary>
    /// Valies of deeplink for movetoNext in tutorial
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum TutorialRoadStartUi : uint
    {
        UiNone = 0,
        UiMainState = 1,
        UiTrainingState = 2,
        UiPremiumMembershipState = 3,
        UiBattlePassState = 4,
        UiBattlePassInfoState = 5,
        UiBattlePassBuyState = 6,
        UiGlobalMapState = 7,
        UiDailyQuestState = 8,
        UiTournamentState = 9,
        UiTournamentInfoState = 10,
        UiRatingsState = 11,
        UiBankState = 12,
        UiBankItemInfoState = 13,
        UiCasinoWheelState = 14,
        UiGalleryState = 15,
        UiInitializingState = 16,
        UiSettingsState = 17,
        UiRewardState = 17,
        UiPlaycardExpState = 19,
        UiCarRewardState = 20,
        UiCarAttackOfferState = 21,
        UiCarAttackInfoState = 22,
        UiBattleState = 23,
        UiBattleRewardState = 24,
        UiBattleRewardStateScore = 25,
        UiBattleRewardStatePlaycardExperience = 26,
        UiBattleRewardStateRewards = 27,
        UiBattleLoseAdviceState = 28,
        UiBattleLostState = 29,
        UiCampaignDialogueState = 30,
        UiComicsState = 31,
        UiBattlePrepareState = 32,
        UiSquadPlaycardSelectState = 33,
        UiUtilityItemSelectState = 34,
        UiEventBattlePrepareState = 35,
        UiCampaignBattlePrepareState = 36,
        UiCampaignSquadManagementState = 37,
        UiPvpBattlePrepareState = 38,
        UiPvpSquadManagementState = 39,
        UiCampaignPlaycardSelectState = 40,
        UiGangState = 41,
        UiEventStageLevelsState = 41,
        UiEventMainState = 42,
        UiEventBuyKeyState = 43,
        UiEventBonusState = 44,
        UiPlaycardManagementState = 45,
        UiPlaycardUnlockedState = 46,
        UiInfinityFirstAidsState = 47,
        UiPlaycardSrollState = 48,
        UiPlaycardLevelUpState = 49,
        UiProfileState = 50,
        UiPlaycardLevelUpListState = 51,
        UiPlaycardSkinSelectState = 52,
        UiTournamentAccountBuyState = 53,
        UiTournamentRewardState = 54,
        UiTournamentRatingState = 55,
        UiLeagueChangedState = 56,
        UiLeagueRewardState = 57,
        UiTutorialBattleState = 58,
        UiTutorialBattleCompleteState = 59,
        UiAchievementsState = 60,
        UiLeaguesState = 61,
    }

    /// <summary>
    /// Valies of deeplink for movetoNext in tutorial
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum TutorialRoadTargetUi : uint
    {
        UiNone = 0,
        UiMainState = 1,
        UiTrainingState = 2,
        UiPremiumMembershipState = 3,
        UiBattlePassState = 4,
        UiBattlePassInfoState = 5,
        UiBattlePassBuyState = 6,
        UiGlobalMapState = 7,
        UiDailyQuestState = 8,
        UiTournamentState = 9,
        UiTournamentInfoState = 10,
        UiRatingsState = 11,
        UiBankState = 12,
        UiBankItemInfoState = 13,
        UiCasinoWheelState = 14,
        UiGalleryState = 15,
        UiInitializingState = 16,
        UiSettingsState = 17,
        UiRewardState = 17,
        UiPlaycardExpState = 19,
        UiCarRewardState = 20,
        UiCarAttackOfferState = 21,
        UiCarAttackInfoState = 22,
        UiBattleState = 23,
        UiBattleRewardState = 24,
        UiBattleRewardStateScore = 25,
        UiBattleRewardStatePlaycardExperience = 26,
        UiBattleRewardStateRewards = 27,
        UiBattleLoseAdviceState = 28,
        UiBattleLostState = 29,
        UiCampaignDialogueState = 30,
        UiComicsState = 31,
        UiBattlePrepareState = 32,
        UiSquadPlaycardSelectState = 33,
        UiUtilityItemSelectState = 34,
        UiEventBattlePrepareState = 35,
        UiCampaignBattlePrepareState = 36,
        UiCampaignSquadManagementState = 37,
        UiPvpBattlePrepareState = 38,
        UiPvpSquadManagementState = 39,
        UiCampaignPlaycardSelectState = 40,
        UiGangState = 41,
        UiEventStageLevelsState = 41,
        UiEventMainState = 42,
        UiEventBuyKeyState = 43,
        UiEventBonusState = 44,
        UiPlaycardManagementState = 45,
        UiPlaycardUnlockedState = 46,
        UiInfinityFirstAidsState = 47,
        UiPlaycardSrollState = 48,
        UiPlaycardLevelUpState = 49,
        UiProfileState = 50,
        UiPlaycardLevelUpListState = 51,
        UiPlaycardSkinSelectState = 52,
        UiTournamentAccountBuyState = 53,
        UiTournamentRewardState = 54,
        UiTournamentRatingState = 55,
        UiLeagueChangedState = 56,
        UiLeagueRewardState = 57,
        UiTutorialBattleState = 58,
        UiTutorialBattleCompleteState = 59,
        UiAchievementsState = 60,
        UiLeaguesState = 61,
    }

    /// <summary>
    /// Valies of deeplink for movetoNext in tutorial
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum TutorialGDStepsTargetUi : uint
    {
        UiNone = 0,
        UiMainState = 1,
        UiTrainingState = 2,
        UiPremiumMembershipState = 3,
        UiBattlePassState = 4,
        UiBattlePassInfoState = 5,
        UiBattlePassBuyState = 6,
        UiGlobalMapState = 7,
        UiDailyQuestState = 8,
        UiTournamentState = 9,
        UiTournamentInfoState = 10,
        UiRatingsState = 11,
        UiBankState = 12,
        UiBankItemInfoState = 13,
        UiCasinoWheelState = 14,
        UiGalleryState = 15,
        UiInitializingState = 16,
        UiSettingsState = 17,
        UiRewardState = 17,
        UiPlaycardExpState = 19,
        UiCarRewardState = 20,
        UiCarAttackOfferState = 21,
        UiCarAttackInfoState = 22,
        UiBattleState = 23,
        UiBattleRewardState = 24,
        UiBattleRewardStateScore = 25,
        UiBattleRewardStatePlaycardExperience = 26,
        UiBattleRewardStateRewards = 27,
        UiBattleLoseAdviceState = 28,
        UiBattleLostState = 29,
        UiCampaignDialogueState = 30,
        UiComicsState = 31,
        UiBattlePrepareState = 32,
        UiSquadPlaycardSelectState = 33,
        UiUtilityItemSelectState = 34,
        UiEventBattlePrepareState = 35,
        UiCampaignBattlePrepareState = 36,
        UiCampaignSquadManagementState = 37,
        UiPvpBattlePrepareState = 38,
        UiPvpSquadManagementState = 39,
        UiCampaignPlaycardSelectState = 40,
        UiGangState = 41,
        UiEventStageLevelsState = 41,
        UiEventMainState = 42,
        UiEventBuyKeyState = 43,
        UiEventBonusState = 44,
        UiPlaycardManagementState = 45,
        UiPlaycardUnlockedState = 46,
        UiInfinityFirstAidsState = 47,
        UiPlaycardSrollState = 48,
        UiPlaycardLevelUpState = 49,
        UiProfileState = 50,
        UiPlaycardLevelUpListState = 51,
        UiPlaycardSkinSelectState = 52,
        UiTournamentAccountBuyState = 53,
        UiTournamentRewardState = 54,
        UiTournamentRatingState = 55,
        UiLeagueChangedState = 56,
        UiLeagueRewardState = 57,
        UiTutorialBattleState = 58,
        UiTutorialBattleCompleteState = 59,
        UiAchievementsState = 60,
        UiLeaguesState = 61,
    }
}
