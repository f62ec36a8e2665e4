namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class CarTemplatesId {
        
        public const string AstonMarinoV8 = "AstonMarinoV8";
        
        public const string AstonMarinoVulcan = "AstonMarinoVulcan";
        
        public const string BattleDemon = "BattleDemon";
        
        public const string BigBox1552SCP70 = "BigBox1552SCP70";
        
        public const string BigBoxTerraStar = "BigBoxTerraStar";
        
        public const string CaracalChiron = "CaracalChiron";
        
        public const string CavalliContinentalGT = "CavalliContinentalGT";
        
        public const string CavalliS3 = "CavalliS3";
        
        public const string CentaurT800 = "CentaurT800";
        
        public const string Christmas_car = "Christmas_car";
        
        public const string Cricket = "Cricket";
        
        public const string Eegis650S = "Eegis650S";
        
        public const string EegisP1GTR = "EegisP1GTR";
        
        public const string ElectroModelX = "ElectroModelX";
        
        public const string Falcon308 = "Falcon308";
        
        public const string ForvatorFiesta = "ForvatorFiesta";
        
        public const string ForvatorFiestaBot = "ForvatorFiestaBot";
        
        public const string ForvatorFiestaTutorial = "ForvatorFiestaTutorial";
        
        public const string ForvatorMustang = "ForvatorMustang";
        
        public const string ForvatorMustangShelbySuperSnake = "ForvatorMustangShelbySuperSnake";
        
        public const string GTMCompact = "GTMCompact";
        
        public const string GTMi8 = "GTMi8";
        
        public const string Goliath = "Goliath";
        
        public const string GuerraAccord = "GuerraAccord";
        
        public const string GuerraBRV = "GuerraBRV";
        
        public const string GuerraCivic = "GuerraCivic";
        
        public const string GuerraStepWGN = "GuerraStepWGN";
        
        public const string Horn853A = "Horn853A";
        
        public const string IgarashiElantra = "IgarashiElantra";
        
        public const string IgarashiIoniq = "IgarashiIoniq";
        
        public const string KojimaCCXR = "KojimaCCXR";
        
        public const string LoveMobile = "LoveMobile";
        
        public const string LynxDawn = "LynxDawn";
        
        public const string LynxPhantom = "LynxPhantom";
        
        public const string M1TTAbrams = "M1TTAbrams";
        
        public const string McMotorsPolo = "McMotorsPolo";
        
        public const string McMotorsPoloBot = "McMotorsPoloBot";
        
        public const string McMotorsTiguan = "McMotorsTiguan";
        
        public const string MorettiQ60 = "MorettiQ60";
        
        public const string MorettiQ60S = "MorettiQ60S";
        
        public const string NeriExelero = "NeriExelero";
        
        public const string OcelotAMG = "OcelotAMG";
        
        public const string OcelotBox = "OcelotBox";
        
        public const string OcelotIAA = "OcelotIAA";
        
        public const string OcelotSLclassR231 = "OcelotSLclassR231";
        
        public const string OcelotSclassW222 = "OcelotSclassW222";
        
        public const string OcelotVision = "OcelotVision";
        
        public const string OcelotW205 = "OcelotW205";
        
        public const string OcelotW463 = "OcelotW463";
        
        public const string OcelotX166 = "OcelotX166";
        
        public const string PiranhaEvoque = "PiranhaEvoque";
        
        public const string Razor900 = "Razor900";
        
        public const string RazorCaiman = "RazorCaiman";
        
        public const string RedSpark = "RedSpark";
        
        public const string SCPxB = "SCPxB";
        
        public const string SaniSanty = "SaniSanty";
        
        public const string Scarab500L = "Scarab500L";
        
        public const string ScarabFullback = "ScarabFullback";
        
        public const string Senso = "Senso";
        
        public const string SerraA7 = "SerraA7";
        
        public const string SerraQ2 = "SerraQ2";
        
        public const string SerraS3 = "SerraS3";
        
        public const string SerraTT = "SerraTT";
        
        public const string ServalExpressThomasMinotour = "ServalExpressThomasMinotour";
        
        public const string ServalExpressThomasMinotourBot = "ServalExpressThomasMinotourBot";
        
        public const string ServalSpark = "ServalSpark";
        
        public const string SplinterC4 = "SplinterC4";
        
        public const string SpyC7 = "SpyC7";
        
        public const string Squid250GT = "Squid250GT";
        
        public const string Squid458 = "Squid458";
        
        public const string SquidF70 = "SquidF70";
        
        public const string SquidGTC4 = "SquidGTC4";
        
        public const string Swat = "Swat";
        
        public const string ThunderHuracan = "ThunderHuracan";
        
        public const string ThunderVeneno = "ThunderVeneno";
        
        public const string Tsunami = "Tsunami";
        
        public const string ValentineCar2021 = "ValentineCar2021";
        
        public const string WaterfallHX = "WaterfallHX";
        
        public const string WhiteBull = "WhiteBull";
        
        public const string Wiedii = "Wiedii";
        
        public const string Wiz = "Wiz";
        
        public const string Zonda = "Zonda";
    }
}
