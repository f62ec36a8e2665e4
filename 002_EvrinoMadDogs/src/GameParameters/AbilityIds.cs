using System.CodeDom.Compiler;

#pragma warning disable CS1591

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("TextTransform", "0.0.0.0")]
    public static class AbilityIds {

        public const string AcceleratedReflexes = "AcceleratedReflexes";

        public const string AdditionalStep = "AdditionalStep";

        public const string Adrenaline = "Adrenaline";

        public const string AlteredConsciousness = "AlteredConsciousness";

        public const string AlwaysonWatch = "AlwaysonWatch";

        public const string AnnaFlameActive = "AnnaFlameActive";

        public const string ArmorUp = "ArmorUp";

        public const string ArmourofGod = "ArmourofGod";

        public const string Armsmaniac = "Armsmaniac";

        public const string AtFull = "AtFull";

        public const string AtFullRise = "AtFullRise";

        public const string AtGunpoint = "AtGunpoint";

        public const string AvengeMe = "AvengeMe";

        public const string BagMolotov = "BagMolotov";

        public const string BaneActive = "BaneActive";

        public const string BaneHPDecrease = "BaneHPDecrease";

        public const string BargerHPDecrease = "BargerHPDecrease";

        public const string Barrage = "Barrage";

        public const string BarrelExplosion = "BarrelExplosion";

        public const string BarrelTutorialExplosion = "BarrelTutorialExplosion";

        public const string Beastialinstinct = "Beastialinstinct";

        public const string BigBoom = "BigBoom";

        public const string BirdsofFly = "BirdsofFly";

        public const string Blackmarketscore = "Blackmarketscore";

        public const string BlindGrenade = "BlindGrenade";

        public const string BlindingStrike = "BlindingStrike";

        public const string BloodLotus = "BloodLotus";

        public const string BoilingRage = "BoilingRage";

        public const string BolaHPDecrease = "BolaHPDecrease";

        public const string Bombardment = "Bombardment";

        public const string BorisRazorPassive = "BorisRazorPassive";

        public const string BreakKnees = "BreakKnees";

        public const string Bribe = "Bribe";

        public const string BribeItselfApplication = "BribeItselfApplication";

        public const string BribeTargetAction = "BribeTargetAction";

        public const string BrokenBones = "BrokenBones";

        public const string BubblePassive = "BubblePassive";

        public const string C400 = "C400";

        public const string C4Explosion = "C4Explosion";

        public const string CallOldSpirits = "CallOldSpirits";

        public const string Cannibalism = "Cannibalism";

        public const string CannonFodder = "CannonFodder";

        public const string CaptureChain = "CaptureChain";

        public const string CarteBlanche = "CarteBlanche";

        public const string Castling = "Castling";

        public const string Chaser = "Chaser";

        public const string CholoPassive = "CholoPassive";

        public const string ColombianNecktie = "ColombianNecktie";

        public const string CombatSupport = "CombatSupport";

        public const string CoverFire = "CoverFire";

        public const string CripplingShot = "CripplingShot";

        public const string CuttingWings = "CuttingWings";

        public const string DeathRow = "DeathRow";

        public const string DecreaseEffectDuration = "DecreaseEffectDuration";

        public const string Defensive = "Defensive";

        public const string DefensiveCounterattack = "DefensiveCounterattack";

        public const string DelayedAttack = "DelayedAttack";

        public const string DetonateC4 = "DetonateC4";

        public const string DetonatingBullet = "DetonatingBullet";

        public const string Dinner = "Dinner";

        public const string DisarmingShot = "DisarmingShot";

        public const string Dispell = "Dispell";

        public const string DisruptiveShot = "DisruptiveShot";

        public const string DodgeBullet = "DodgeBullet";

        public const string Dodging = "Dodging";

        public const string DontTouchMe = "DontTouchMe";

        public const string DonttouchmeCony = "DonttouchmeCony";

        public const string DonutsOverwatch = "DonutsOverwatch";

        public const string DonutsOverwatchRenewer = "DonutsOverwatchRenewer";

        public const string DoublePunch = "DoublePunch";

        public const string DrugExpert = "DrugExpert";

        public const string EmbossedDetail = "EmbossedDetail";

        public const string Enrage = "Enrage";

        public const string Escape = "Escape";

        public const string Evasion = "Evasion";

        public const string EvasionTutor = "EvasionTutor";

        public const string ExecutedContract = "ExecutedContract";

        public const string ExplosivesExpert = "ExplosivesExpert";

        public const string FaithofSteel = "FaithofSteel";

        public const string Frenzy = "Frenzy";

        public const string FudoHaradaHPDecrease = "FudoHaradaHPDecrease";

        public const string Fugitives = "Fugitives";

        public const string Gambino_passive = "Gambino_passive";

        public const string Gambito_passive_remover = "Gambito_passive_remover";

        public const string GhostActive = "GhostActive";

        public const string GhostPassive = "GhostPassive";

        public const string GodsBlessing = "GodsBlessing";

        public const string GodsBlessingShield = "GodsBlessingShield";

        public const string GrowingThreat = "GrowingThreat";

        public const string Gutting = "Gutting";

        public const string HandfulBullets = "HandfulBullets";

        public const string HighNoon = "HighNoon";

        public const string HolyBullet = "HolyBullet";

        public const string HungAndDumped = "HungAndDumped";

        public const string HuntedBeast = "HuntedBeast";

        public const string HuntedBeastPigzby = "HuntedBeastPigzby";

        public const string IceCream = "IceCream";

        public const string IgnoreOverwatch = "IgnoreOverwatch";

        public const string IncreasedDistance = "IncreasedDistance";

        public const string Insecticide = "Insecticide";

        public const string IntuitionTalent = "IntuitionTalent";

        public const string JimCoalPassive = "JimCoalPassive";

        public const string JimCoal_active = "JimCoal_active";

        public const string JoeTheBarberPassive = "JoeTheBarberPassive";

        public const string KnockoutPunch = "KnockoutPunch";

        public const string LastWord = "LastWord";

        public const string LiquidNitrogen = "LiquidNitrogen";

        public const string LuckyOne = "LuckyOne";

        public const string LuckyStrike = "LuckyStrike";

        public const string Main = "Main";

        public const string Maneater = "Maneater";

        public const string MassDispell = "MassDispell";

        public const string MassHeal = "MassHeal";

        public const string MasterEperience = "MasterEperience";

        public const string MeleeAttack = "MeleeAttack";

        public const string MeleeOverwatch = "MeleeOverwatch";

        public const string MessengerRayActive = "MessengerRayActive";

        public const string MexicanRage = "MexicanRage";

        public const string MoveToAllyDamageUp = "MoveToAllyDamageUp";

        public const string OnTheLookout = "OnTheLookout";

        public const string OpenFracture = "OpenFracture";

        public const string PawsAndClaws = "PawsAndClaws";

        public const string PersonnelMineExplosion = "PersonnelMineExplosion";

        public const string PlantC4 = "PlantC4";

        public const string PoisonBullet = "PoisonBullet";

        public const string PoisonDart = "PoisonDart";

        public const string PoisonousStrike = "PoisonousStrike";

        public const string Prankster = "Prankster";

        public const string Prayer = "Prayer";

        public const string PrimingCharge = "PrimingCharge";

        public const string ProfitableDeal = "ProfitableDeal";

        public const string ProtectiveSuit = "ProtectiveSuit";

        public const string RandomImmobility = "RandomImmobility";

        public const string RangedAttack = "RangedAttack";

        public const string RangedOverwatch = "RangedOverwatch";

        public const string ReduceRiskTutorial = "ReduceRiskTutorial";

        public const string ReducedRisk = "ReducedRisk";

        public const string ReflectDamageTarget = "ReflectDamageTarget";

        public const string ReflectDamageTargetPassive = "ReflectDamageTargetPassive";

        public const string RefreshCooldown = "RefreshCooldown";

        public const string RelentlessRun = "RelentlessRun";

        public const string Reload = "Reload";

        public const string Retaliation = "Retaliation";

        public const string Revenge = "Revenge";

        public const string RightMoment = "RightMoment";

        public const string RoundKick = "RoundKick";

        public const string RussianRoulette = "RussianRoulette";

        public const string Samurai = "Samurai";

        public const string SavageRush = "SavageRush";

        public const string SelfImmolation = "SelfImmolation";

        public const string SerialKiller = "SerialKiller";

        public const string SeverePoisoning = "SeverePoisoning";

        public const string ShieldWall = "ShieldWall";

        public const string ShootingRangeReduction = "ShootingRangeReduction";

        public const string SightingShots = "SightingShots";

        public const string Skullcrusher = "Skullcrusher";

        public const string SmokeGrenade = "SmokeGrenade";

        public const string Smoko = "Smoko";

        public const string SpiritOfWar = "SpiritOfWar";

        public const string SpringtrapSlamming = "SpringtrapSlamming";

        public const string SteelPlate = "SteelPlate";

        public const string Stimulation = "Stimulation";

        public const string SuicideAttacks = "SuicideAttacks";

        public const string SustainedFire = "SustainedFire";

        public const string Swap = "Swap";

        public const string SwapHp = "SwapHp";

        public const string TacticalRetreat = "TacticalRetreat";

        public const string TeamStunBullets = "TeamStunBullets";

        public const string TeamStunBulletsPassive = "TeamStunBulletsPassive";

        public const string Teleport = "Teleport";

        public const string TicTacBomb = "TicTacBomb";

        public const string TracerAmmunition = "TracerAmmunition";

        public const string TutorialBluntDamage = "TutorialBluntDamage";

        public const string TutorialDamageReduction = "TutorialDamageReduction";

        public const string TutorialDamageReductionBozisRazor = "TutorialDamageReductionBozisRazor";

        public const string TutorialExplosiveDamage = "TutorialExplosiveDamage";

        public const string TutorialGrenadeBonus = "TutorialGrenadeBonus";

        public const string TutorialMachinegunDamage = "TutorialMachinegunDamage";

        public const string TutorialRazorReduction = "TutorialRazorReduction";

        public const string TutorialShotgunDamage = "TutorialShotgunDamage";

        public const string Unbreakable = "Unbreakable";

        public const string Undestructable = "Undestructable";

        public const string UnlimitedAttack = "UnlimitedAttack";

        public const string UnlimitedAttackPassive = "UnlimitedAttackPassive";

        public const string UnlimitedMove = "UnlimitedMove";

        public const string UnlimitedMovePassive = "UnlimitedMovePassive";

        public const string Veteran = "Veteran";

        public const string Viho_passive = "Viho_passive";

        public const string WeakeningProtection = "WeakeningProtection";

        public const string Wendigo = "Wendigo";

        public const string WolfSpirit = "WolfSpirit";

        public const string WrathoftheCartel = "WrathoftheCartel";

        public const string AstonMarinoSniper = "AstonMarinoSniper";

        public const string AstonMarinoVulcanHP = "AstonMarinoVulcanHP";

        public const string AstonMarinoVulcanOverwatch = "AstonMarinoVulcanOverwatch";

        public const string AstonMarinoVulcanSniper = "AstonMarinoVulcanSniper";

        public const string BattleDemonHP = "BattleDemonHP";

        public const string BattleDemonCrit = "BattleDemonCrit";

        public const string BattleDemonAbility = "BattleDemonAbility";

        public const string BigBoxSniperHP = "BigBoxSniperHP";

        public const string BigBoxTerraStarSniper = "BigBoxTerraStarSniper";

        public const string BigBoxTerraStarPistol = "BigBoxTerraStarPistol";

        public const string CaracalChironHP = "CaracalChironHP";

        public const string CaracalChironOverwatc = "CaracalChironOverwatc";

        public const string CaracalChironShiper = "CaracalChironShiper";

        public const string CavalliContinentalGTHP = "CavalliContinentalGTHP";

        public const string CavalliContinentalGTOverwatch = "CavalliContinentalGTOverwatch";

        public const string CavalliContinentalGTShotgun = "CavalliContinentalGTShotgun";

        public const string CavalliS3HP = "CavalliS3HP";

        public const string CavalliS3Overwatch = "CavalliS3Overwatch";

        public const string CavalliS3Sniper = "CavalliS3Sniper";

        public const string CavalliS3Pistol = "CavalliS3Pistol";

        public const string CavalliS3CriticalDamage = "CavalliS3CriticalDamage";

        public const string CentaurT800HP = "CentaurT800HP";

        public const string CentaurT800Overwatch = "CentaurT800Overwatch";

        public const string CentaurT800Sniper = "CentaurT800Sniper";

        public const string Christmas_carHP = "Christmas_carHP";

        public const string Christmas_carDamage = "Christmas_carDamage";

        public const string Christmas_carFireArms = "Christmas_carFireArms";

        public const string Christmas_carEdged = "Christmas_carEdged";

        public const string Christmas_carCriticalDamage = "Christmas_carCriticalDamage";

        public const string CricketHPEdged = "CricketHPEdged";

        public const string Eegis650SHP = "Eegis650SHP";

        public const string Eegis650SOverwatch = "Eegis650SOverwatch";

        public const string Eegis650SPistol = "Eegis650SPistol";

        public const string EegisP1GTRHP = "EegisP1GTRHP";

        public const string EegisP1GTROverwatch = "EegisP1GTROverwatch";

        public const string EegisP1GTRShotgun = "EegisP1GTRShotgun";

        public const string ElectroModelXOverwatch = "ElectroModelXOverwatch";

        public const string ElectroModelXHP = "ElectroModelXHP";

        public const string ElectroModelXShotgun = "ElectroModelXShotgun";

        public const string Falcon308HPPistol = "Falcon308HPPistol";

        public const string ShotGun003 = "ShotGun003";

        public const string Machineguns003 = "Machineguns003";

        public const string ForvatorFiestaBotDebuff = "ForvatorFiestaBotDebuff";

        public const string ForvatorFiestaTutorial1 = "ForvatorFiestaTutorial1";

        public const string ForvatorFiestaTutorial2 = "ForvatorFiestaTutorial2";

        public const string ForvatorMustangHP = "ForvatorMustangHP";

        public const string ForvatorMustangOverwtach = "ForvatorMustangOverwtach";

        public const string ForvatorMustangBlunt = "ForvatorMustangBlunt";

        public const string ForvatorMustangShelbyOverwatch = "ForvatorMustangShelbyOverwatch";

        public const string ForvatorMustangShelbyHP = "ForvatorMustangShelbyHP";

        public const string ForvatorMustangShelbyPistol = "ForvatorMustangShelbyPistol";

        public const string Sniper = "Sniper";

        public const string GTMi8HP = "GTMi8HP";

        public const string GTMi8Overwatch = "GTMi8Overwatch";

        public const string GTMi8Edged = "GTMi8Edged";

        public const string GoliathHP = "GoliathHP";

        public const string GoliathOverwatch = "GoliathOverwatch";

        public const string GoliathBlunt = "GoliathBlunt";

        public const string GuerraAccordReloading = "GuerraAccordReloading";

        public const string GuerraAccordCritChance = "GuerraAccordCritChance";

        public const string GuerraBRVCritDamageCriticalChance = "GuerraBRVCritDamageCriticalChance";

        public const string GuerraCivicHP = "GuerraCivicHP";

        public const string GuerraCivicOverwatch = "GuerraCivicOverwatch";

        public const string GuerraCivicEdged = "GuerraCivicEdged";

        public const string GuerraStepVGNShotGunHP = "GuerraStepVGNShotGunHP";

        public const string Horn853AHP = "Horn853AHP";

        public const string Horn853AOverwatch = "Horn853AOverwatch";

        public const string Horn853AEdged = "Horn853AEdged";

        public const string Horn853ACriticalDamage = "Horn853ACriticalDamage";

        public const string IgarashiElantraEdgedHP = "IgarashiElantraEdgedHP";

        public const string IgarashiIoniqOverwatch = "IgarashiIoniqOverwatch";

        public const string IgarashiIoniqCritacal = "IgarashiIoniqCritacal";

        public const string KojimaCCXRHP = "KojimaCCXRHP";

        public const string KojimaCCXROverwatch = "KojimaCCXROverwatch";

        public const string KojimaCCXRPistol = "KojimaCCXRPistol";

        public const string LoveMobileCrit = "LoveMobileCrit";

        public const string LynxDawnHP = "LynxDawnHP";

        public const string LynxDawnOverwatch = "LynxDawnOverwatch";

        public const string LynxDawnBlunt = "LynxDawnBlunt";

        public const string LynxPhantomHP = "LynxPhantomHP";

        public const string LynxPhantomOverwatch = "LynxPhantomOverwatch";

        public const string LynxPhantomShotgun = "LynxPhantomShotgun";

        public const string LynxPhantomMachinegun = "LynxPhantomMachinegun";

        public const string LynxPhantomCriticalDamage = "LynxPhantomCriticalDamage";

        public const string M1TTAbramsHP = "M1TTAbramsHP";

        public const string M1TTAbramsOverwatch = "M1TTAbramsOverwatch";

        public const string M1TTAbramsFireArms = "M1TTAbramsFireArms";

        public const string M1TTAbramsEdged = "M1TTAbramsEdged";

        public const string M1TTAbramsCriticalDamage = "M1TTAbramsCriticalDamage";

        public const string McMotorsPoloHPBlunt = "McMotorsPoloHPBlunt";

        public const string McMotorsPoloBotDebuff = "McMotorsPoloBotDebuff";

        public const string Pistols = "Pistols";

        public const string MorettiQ60HP = "MorettiQ60HP";

        public const string MorettiQ60Overwatch = "MorettiQ60Overwatch";

        public const string MorettiQ60Machinegun = "MorettiQ60Machinegun";

        public const string MorettiQ60SHP = "MorettiQ60SHP";

        public const string MorettiQ60SShotgun = "MorettiQ60SShotgun";

        public const string MorettiQ60SMachinegun = "MorettiQ60SMachinegun";

        public const string NeriExeleroHP = "NeriExeleroHP";

        public const string NeriExeleroOverwatch = "NeriExeleroOverwatch";

        public const string NeriExeleroEdged = "NeriExeleroEdged";

        public const string OcelotAMGHP = "OcelotAMGHP";

        public const string OcelotAMGOverwatch = "OcelotAMGOverwatch";

        public const string OcelotAMGMachinegun = "OcelotAMGMachinegun";

        public const string OcelotBoxHP = "OcelotBoxHP";

        public const string OcelotBoxShotgun = "OcelotBoxShotgun";

        public const string OcelotBoxMachinegun = "OcelotBoxMachinegun";

        public const string OcelotIAAHP = "OcelotIAAHP";

        public const string OcelotIAAOverwatch = "OcelotIAAOverwatch";

        public const string OcelotIAAMachinegun = "OcelotIAAMachinegun";

        public const string OcelotSLclassR231HP = "OcelotSLclassR231HP";

        public const string OcelotSLclassR231Overwatch = "OcelotSLclassR231Overwatch";

        public const string OcelotSLclassR231Edged = "OcelotSLclassR231Edged";

        public const string OcelotSLclassR231Sniper = "OcelotSLclassR231Sniper";

        public const string OcelotSclassW222HP = "OcelotSclassW222HP";

        public const string OcelotSclassW222Overwatch = "OcelotSclassW222Overwatch";

        public const string OcelotSclassW222Edged = "OcelotSclassW222Edged";

        public const string OcelotSclassW222Sniper = "OcelotSclassW222Sniper";

        public const string Shotgun = "Shotgun";

        public const string OcelotW205HP = "OcelotW205HP";

        public const string OcelotW205Overwatch = "OcelotW205Overwatch";

        public const string OcelotW205Pistol = "OcelotW205Pistol";

        public const string OcelotW205Blunt = "OcelotW205Blunt";

        public const string OcelotW463HP = "OcelotW463HP";

        public const string OcelotW463Overwatch = "OcelotW463Overwatch";

        public const string OcelotW463Shotgun = "OcelotW463Shotgun";

        public const string OcelotW463Machinegun = "OcelotW463Machinegun";

        public const string OcelotX166HP = "OcelotX166HP";

        public const string OcelotX166Overwatch = "OcelotX166Overwatch";

        public const string OcelotX166Pistol = "OcelotX166Pistol";

        public const string OcelotX166Blunt = "OcelotX166Blunt";

        public const string PiranhaEvoqueHP = "PiranhaEvoqueHP";

        public const string PiranhaEvoqueOverwatch = "PiranhaEvoqueOverwatch";

        public const string PiranhaEvoqueCriticalDamage = "PiranhaEvoqueCriticalDamage";

        public const string Razor900HP = "Razor900HP";

        public const string Razor900Overwatch = "Razor900Overwatch";

        public const string Razor900CriticalDamage = "Razor900CriticalDamage";

        public const string RazorCaimanHP = "RazorCaimanHP";

        public const string RazorCaimanOverwatch = "RazorCaimanOverwatch";

        public const string RazorCaimanEdged = "RazorCaimanEdged";

        public const string RedSparkEdged = "RedSparkEdged";

        public const string SCPHPReloading = "SCPHPReloading";

        public const string SaniSantyHP = "SaniSantyHP";

        public const string SaniSantyCrit = "SaniSantyCrit";

        public const string SaniSantyCritChance = "SaniSantyCritChance";

        public const string SaniSantyAbility = "SaniSantyAbility";

        public const string ScarabMachinegunHP = "ScarabMachinegunHP";

        public const string ScarabFullbackBlunt = "ScarabFullbackBlunt";

        public const string SensoOverwatch = "SensoOverwatch";

        public const string SerraA7HP = "SerraA7HP";

        public const string SerraA7CritDamage = "SerraA7CritDamage";

        public const string SerraA7CritChance = "SerraA7CritChance";

        public const string Machineguns = "Machineguns";

        public const string Overwatch = "Overwatch";

        public const string Reloading = "Reloading";

        public const string SerraTTReloading = "SerraTTReloading";

        public const string SerraTTCritDamage = "SerraTTCritDamage";

        public const string SerraTTCritChance = "SerraTTCritChance";

        public const string ServalExpressThomasMinotourCritChance = "ServalExpressThomasMinotourCritChance";

        public const string ServalExpressThomasMinotourBotDebuff = "ServalExpressThomasMinotourBotDebuff";

        public const string ServalSparkCritical = "ServalSparkCritical";

        public const string SplinterC4SniperCrit = "SplinterC4SniperCrit";

        public const string SplinterC4ShotgunCrit = "SplinterC4ShotgunCrit";

        public const string SpyC7HP = "SpyC7HP";

        public const string SpyC7Overwatch = "SpyC7Overwatch";

        public const string SpyC7Pistol = "SpyC7Pistol";

        public const string SpyC7Edged = "SpyC7Edged";

        public const string Squid250GTCriticalDamage = "Squid250GTCriticalDamage";

        public const string Squid250GT = "Squid250GT";

        public const string Squid458HP = "Squid458HP";

        public const string Squid458Overwatch = "Squid458Overwatch";

        public const string Squid458Blunt = "Squid458Blunt";

        public const string Squid458Sniper = "Squid458Sniper";

        public const string SquidF70Overwatch = "SquidF70Overwatch";

        public const string SquidF70Shotgun = "SquidF70Shotgun";

        public const string SquidF70Machinegun = "SquidF70Machinegun";

        public const string SquidF70Pistol = "SquidF70Pistol";

        public const string SquidGTC4HP = "SquidGTC4HP";

        public const string SquidGTC4CritDamage = "SquidGTC4CritDamage";

        public const string SquidGTC4CritChance = "SquidGTC4CritChance";

        public const string ThunderHuracanOverwatch = "ThunderHuracanOverwatch";

        public const string ThunderHuracanSniper = "ThunderHuracanSniper";

        public const string ThunderHuracanEdged = "ThunderHuracanEdged";

        public const string ThunderVenenoHP = "ThunderVenenoHP";

        public const string ThunderVenenoOverwatch = "ThunderVenenoOverwatch";

        public const string ThunderVenenoFireArms = "ThunderVenenoFireArms";

        public const string TsunamiCritPistol = "TsunamiCritPistol";

        public const string TsunamiCritMachinegun = "TsunamiCritMachinegun";

        public const string ValentineCarHP = "ValentineCarHP";

        public const string ValentineCarDMG = "ValentineCarDMG";

        public const string ValentineCarCritChance = "ValentineCarCritChance";

        public const string ValentineCarEvasion = "ValentineCarEvasion";

        public const string ValentineCaAbility = "ValentineCaAbility";

        public const string WaterfallHXReloading = "WaterfallHXReloading";

        public const string WaterfallHXCritDamage = "WaterfallHXCritDamage";

        public const string WaterfallHXCritChance = "WaterfallHXCritChance";

        public const string WhiteBullHP = "WhiteBullHP";

        public const string WhiteBullOverwatch = "WhiteBullOverwatch";

        public const string WiediiOverwatch = "WiediiOverwatch";

        public const string WiediiCritical = "WiediiCritical";

        public const string WizCritBluntEdged = "WizCritBluntEdged";

        public const string ZondaHP = "ZondaHP";

        public const string ZondaOverwatch = "ZondaOverwatch";

        public const string ZondaEdged = "ZondaEdged";

        public const string ItemPlaceMine = "ItemPlaceMine";

        public const string ItemArmorPiercingAmmo = "ItemArmorPiercingAmmo";

        public const string FirstAidEffect = "FirstAidEffect";

        public const string ItemFlamethrower = "ItemFlamethrower";

        public const string ItemGrenadeF1 = "ItemGrenadeF1";

        public const string ItemMolotovCocktail = "ItemMolotovCocktail";

        public const string ItemRPG = "ItemRPG";

        public const string ItemStimulant = "ItemStimulant";

        public const string ItemTaser = "ItemTaser";

        public const string ItemPlaceTrap = "ItemPlaceTrap";

        public const string TalentAgressionLow = "TalentAgressionLow";

        public const string TalentAggression = "TalentAggression";

        public const string TalentAnger = "TalentAnger";

        public const string TalentBomberman = "TalentBomberman";

        public const string TalentCaution = "TalentCaution";

        public const string TalentCunning = "TalentCunning";

        public const string TalentDetermination = "TalentDetermination";

        public const string TalentExcerpt = "TalentExcerpt";

        public const string TalentInsidiousness = "TalentInsidiousness";

        public const string TalentIntuition = "TalentIntuition";

        public const string TalentLeadership = "TalentLeadership";

        public const string TalentPyromania = "TalentPyromania";

        public const string TalentRage = "TalentRage";

        public const string TalentRegeneration = "TalentRegeneration";

        public const string TalentSelfConfidence = "TalentSelfConfidence";

        public const string TalentSteelLeather = "TalentSteelLeather";

        public const string TalentSuppression = "TalentSuppression";

        public const string TalentVindictiveness = "TalentVindictiveness";

        public const string TalentVitality = "TalentVitality";

        public const string AbilityTemplate2 = "AbilityTemplate2";

        public const string AbilityTemplate4 = "AbilityTemplate4";

        public const string AbilityTemplate5 = "AbilityTemplate5";

        public const string TribeCholos1 = "TribeCholos1";

        public const string TribeCholos2 = "TribeCholos2";

        public const string TribeCholos3 = "TribeCholos3";

        public const string AbilityTemplate6 = "AbilityTemplate6";

        public const string AbilityTemplate7 = "AbilityTemplate7";

        public const string AbilityTemplate8 = "AbilityTemplate8";

        public const string TribeCompetitors1 = "TribeCompetitors1";

        public const string TribeCompetitors2 = "TribeCompetitors2";

        public const string TribeCompetitors3 = "TribeCompetitors3";

        public const string TribeCops1 = "TribeCops1";

        public const string TribeCops2 = "TribeCops2";

        public const string TribeCops3 = "TribeCops3";

        public const string AbilityTemplate39 = "AbilityTemplate39";

        public const string AbilityTemplate40 = "AbilityTemplate40";

        public const string AbilityTemplate41 = "AbilityTemplate41";

        public const string TribeFreaks11 = "TribeFreaks11";

        public const string TribeFreaks21 = "TribeFreaks21";

        public const string TribeFreaks12 = "TribeFreaks12";

        public const string TribeFreaks22 = "TribeFreaks22";

        public const string AbilityTemplate13 = "AbilityTemplate13";

        public const string TribeFreaks23 = "TribeFreaks23";

        public const string TribeInquisition1 = "TribeInquisition1";

        public const string TribeInquisition2 = "TribeInquisition2";

        public const string TribeInquisition3 = "TribeInquisition3";

        public const string AbilityTemplate36 = "AbilityTemplate36";

        public const string AbilityTemplate37 = "AbilityTemplate37";

        public const string AbilityTemplate38 = "AbilityTemplate38";

        public const string AbilityTemplate9 = "AbilityTemplate9";

        public const string AbilityTemplate15 = "AbilityTemplate15";

        public const string AbilityTemplate14 = "AbilityTemplate14";

        public const string TribeLgbt1 = "TribeLgbt1";

        public const string TribeLgbt2 = "TribeLgbt2";

        public const string TribeLgbt3 = "TribeLgbt3";

        public const string TribeMafia1 = "TribeMafia1";

        public const string AbilityTemplate20 = "AbilityTemplate20";

        public const string TribeMafia3 = "TribeMafia3";

        public const string AbilityTemplate33 = "AbilityTemplate33";

        public const string AbilityTemplate34 = "AbilityTemplate34";

        public const string AbilityTemplate35 = "AbilityTemplate35";

        public const string TribeOnePercent1 = "TribeOnePercent1";

        public const string TribeOnePercent2 = "TribeOnePercent2";

        public const string TribeOnePercent3 = "TribeOnePercent3";

        public const string TribeRussians1 = "TribeRussians1";

        public const string TribeRussians2 = "TribeRussians2";

        public const string TribeRussians3 = "TribeRussians3";

        public const string AbilityTemplate1 = "AbilityTemplate1";

        public const string AbilityTemplate31 = "AbilityTemplate31";

        public const string AbilityTemplate32 = "AbilityTemplate32";

        public const string AbilityTemplate28 = "AbilityTemplate28";

        public const string AbilityTemplate29 = "AbilityTemplate29";

        public const string AbilityTemplate30 = "AbilityTemplate30";

        public const string AbilityTemplate16 = "AbilityTemplate16";

        public const string AbilityTemplate21 = "AbilityTemplate21";

        public const string AbilityTemplate22 = "AbilityTemplate22";

        public const string TribeTriad1 = "TribeTriad1";

        public const string TribeTriad2 = "TribeTriad2";

        public const string TribeTriad3 = "TribeTriad3";

        public const string TribeWarPigs1 = "TribeWarPigs1";

        public const string TribeWarPigs2 = "TribeWarPigs2";

        public const string TribeWarPigs3 = "TribeWarPigs3";
    }
}
