namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("TextTransform", "0.0.0.0")]
    public static class FunctionalByTutorialId {
        
        public const string Bank = "Bank";
        
        public const string BattlePass = "BattlePass";
        
        public const string Casino = "Casino";
        
        public const string DailyQuests = "DailyQuests";
        
        public const string Event = "Event";
        
        public const string GalleryGang = "GalleryGang";
        
        public const string GalleryVideo = "GalleryVideo";
        
        public const string Gang = "Gang";
        
        public const string GlobalMap = "GlobalMap";
        
        public const string MonthlyDailyReward = "MonthlyDailyReward";
        
        public const string PvP = "PvP";
        
        public const string SingleCampaignMissions = "SingleCampaignMissions";
        
        public const string SpecialOffers = "SpecialOffers";
        
        public const string Subscription = "Subscription";
        
        public const string Tournaments = "Tournaments";
        
        public const string Training = "Training";
    }
}
