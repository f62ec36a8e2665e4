namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Code-generated weapon ids
    /// </summary>
    [GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class WeaponTemplatesId
    {
        
        /// <summary>
        /// Melee weapon, key: AgnesMelee
        /// </summary>
        public const string AgnesMelee = "AgnesMelee";

        /// <summary>
        /// Rifle, key: AlfRifle
        /// </summary>
        public const string AlfRifle = "AlfRifle";

        /// <summary>
        /// Shotgun, key: AnnaFlameShotgun
        /// </summary>
        public const string AnnaFlameShotgun = "AnnaFlameShotgun";

        /// <summary>
        /// Melee weapon, key: AugieMelee
        /// </summary>
        public const string AugieMelee = "AugieMelee";

        /// <summary>
        /// Pistol, key: AvilaPistol
        /// </summary>
        public const string AvilaPistol = "AvilaPistol";

        /// <summary>
        /// Machine gun, key: BaneMachinegun
        /// </summary>
        public const string BaneMachinegun = "BaneMachinegun";

        /// <summary>
        /// Machine gun, key: BargerMachinegun
        /// </summary>
        public const string BargerMachinegun = "BargerMachinegun";

        /// <summary>
        /// Pistol, key: BehemothPistol
        /// </summary>
        public const string BehemothPistol = "BehemothPistol";

        /// <summary>
        /// Rifle, key: BigmanRifle
        /// </summary>
        public const string BigmanRifle = "BigmanRifle";

        /// <summary>
        /// Pistol, key: BishopPistol
        /// </summary>
        public const string BishopPistol = "BishopPistol";

        /// <summary>
        /// Melee weapon, key: BolaMelee
        /// </summary>
        public const string BolaMelee = "BolaMelee";

        /// <summary>
        /// Pistol, key: BorisPistol
        /// </summary>
        public const string BorisPistol = "BorisPistol";

        /// <summary>
        /// Melee weapon, key: BrickTopMelee
        /// </summary>
        public const string BrickTopMelee = "BrickTopMelee";

        /// <summary>
        /// Shotgun, key: BubbleShotgun
        /// </summary>
        public const string BubbleShotgun = "BubbleShotgun";

        /// <summary>
        /// Melee weapon, key: ButcherMelee
        /// </summary>
        public const string ButcherMelee = "ButcherMelee";

        /// <summary>
        /// Pistol, key: CholoPistol
        /// </summary>
        public const string CholoPistol = "CholoPistol";

        /// <summary>
        /// Shotgun, key: CoffeyShotgun
        /// </summary>
        public const string CoffeyShotgun = "CoffeyShotgun";

        /// <summary>
        /// Melee weapon, key: ConyWhiteMelee
        /// </summary>
        public const string ConyWhiteMelee = "ConyWhiteMelee";

        /// <summary>
        /// Melee weapon, key: DogMelee
        /// </summary>
        public const string DogMelee = "DogMelee";

        /// <summary>
        /// Shotgun, key: EscobarShotgun
        /// </summary>
        public const string EscobarShotgun = "EscobarShotgun";

        /// <summary>
        /// Pistol, key: FatherLouiPistol
        /// </summary>
        public const string FatherLouiPistol = "FatherLouiPistol";

        /// <summary>
        /// Machine gun, key: GacyMachinegun
        /// </summary>
        public const string GacyMachinegun = "GacyMachinegun";

        /// <summary>
        /// Rifle, key: GhostRifle
        /// </summary>
        public const string GhostRifle = "GhostRifle";

        /// <summary>
        /// Melee weapon, key: IvanMelee
        /// </summary>
        public const string IvanMelee = "IvanMelee";

        /// <summary>
        /// Pistol, key: JeffersonPistol
        /// </summary>
        public const string JeffersonPistol = "JeffersonPistol";

        /// <summary>
        /// Machine gun, key: JimCoalMachinegun
        /// </summary>
        public const string JimCoalMachinegun = "JimCoalMachinegun";

        /// <summary>
        /// Melee weapon, key: JixerMelee
        /// </summary>
        public const string JixerMelee = "JixerMelee";

        /// <summary>
        /// Pistol, key: LuckyVickPistol
        /// </summary>
        public const string LuckyVickPistol = "LuckyVickPistol";

        /// <summary>
        /// Rifle, key: LyudmilaRifle
        /// </summary>
        public const string LyudmilaRifle = "LyudmilaRifle";

        /// <summary>
        /// Melee weapon, key: LuigiMelee
        /// </summary>
        public const string LuigiMelee = "LuigiMelee";

        /// <summary>
        /// Melee weapon, key: MasterLaoMelee
        /// </summary>
        public const string MasterLaoMelee = "MasterLaoMelee";

        /// <summary>
        /// Pistol, key: MatsubaKaiPistol
        /// </summary>
        public const string MatsubaKaiPistol = "MatsubaKaiPistol";

        /// <summary>
        /// Melee weapon, key: MessengerRayMelee
        /// </summary>
        public const string MessengerRayMelee = "MessengerRayMelee";

        /// <summary>
        /// Pistol, key: MiaPistol
        /// </summary>
        public const string MiaPistol = "MiaPistol";

        /// <summary>
        /// Rifle, key: MickeyRifle
        /// </summary>
        public const string MickeyRifle = "MickeyRifle";

        /// <summary>
        /// Melee weapon, key: MingMingMelee
        /// </summary>
        public const string MingMingMelee = "MingMingMelee";

        /// <summary>
        /// Machine gun, key: NoraMachineGun
        /// </summary>
        public const string NoraMachineGun = "NoraMachineGun";

        /// <summary>
        /// Machine gun, key: PabloMachinegun
        /// </summary>
        public const string PabloMachinegun = "PabloMachinegun";

        /// <summary>
        /// Machine gun, key: PacaMachinegun
        /// </summary>
        public const string PacaMachinegun = "PacaMachinegun";

        /// <summary>
        /// Rifle, key: PesoRifle
        /// </summary>
        public const string PesoRifle = "PesoRifle";

        /// <summary>
        /// Shotgun, key: PigzbyShotgun
        /// </summary>
        public const string PigzbyShotgun = "PigzbyShotgun";

        /// <summary>
        /// Machine gun, key: PresidentMachinegun
        /// </summary>
        public const string PresidentMachinegun = "PresidentMachinegun";

        /// <summary>
        /// Melee weapon, key: RolandMelee
        /// </summary>
        public const string RolandMelee = "RolandMelee";

        /// <summary>
        /// Machine gun, key: SwatMachinegun
        /// </summary>
        public const string SwatMachinegun = "SwatMachinegun";

        /// <summary>
        /// Shotgun, key: SheriffShotgun
        /// </summary>
        public const string SheriffShotgun = "SheriffShotgun";

        /// <summary>
        /// Machine gun, key: ShortyChenMachinegun
        /// </summary>
        public const string ShortyChenMachinegun = "ShortyChenMachinegun";

        /// <summary>
        /// Shotgun, key: SurgeonShotgun
        /// </summary>
        public const string SurgeonShotgun = "SurgeonShotgun";

        /// <summary>
        /// Rifle, key: TeresaRifle
        /// </summary>
        public const string TeresaRifle = "TeresaRifle";

        /// <summary>
        /// Rifle, key: ThugRifle
        /// </summary>
        public const string ThugRifle = "ThugRifle";

        /// <summary>
        /// Shotgun, key: WhiteySotgun
        /// </summary>
        public const string WhiteySotgun = "WhiteySotgun";
    }
}
