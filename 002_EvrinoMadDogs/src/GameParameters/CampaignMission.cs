namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.GameParameters;
    
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class CampaignMission : Document, IEquatable<CampaignMission>, IComparable, IComparable<CampaignMission>
    {
        private readonly Int32 hashCode;
        private readonly String _id;
        private readonly LocalizedString _title;
        private readonly DocumentReference<CampaignChapter> _chapter;
        private readonly LocalizedString _description;
        private readonly ReadOnlyList<EnemyRollTemplate> _enemies;
        private readonly Int32 _maxStuffItems;
        private readonly ReadOnlyList<StuffRollTemplate> _stuff;
        private readonly ReadOnlyList<DocumentReference<PlaycardTemplate>> _requiredPlaycards;
        private          ReadOnlyList<PlaycardTemplate> _requiredPlaycards_Dereferenced;
        private readonly DocumentReference<CarTemplate> _requiredCar;
        private readonly DocumentReference<CarTemplate> _enemyCar;
        private readonly Map _map;
        private readonly ReadOnlyList<DocumentReference<CampaignMission>> _requiredMissions;
        private          ReadOnlyList<CampaignMission> _requiredMissions_Dereferenced;
        private readonly DocumentReference<Dialogue> _startDialogue;
        private readonly DocumentReference<Dialogue> _finishDialogue;
        private readonly String _finishVideoComicsName;
        private readonly DocumentReference<PlaycardTemplate> _playcardOnMissionBackground;
        private readonly ReadOnlyList<ItemDrop> _reward;
        private readonly Int32 _requiredGangLevel;
        private readonly Int32 _recommendedGangLevel;
        private readonly Int32 _energyCost;
        private readonly Int32 _positionX;
        private readonly Int32 _positionY;
        private readonly DocumentReference<ItemTemplate> _itemOnPreview;

        public CampaignMission NextMission { get; private set; }

        internal void SetNextMission(CampaignMission nextMission)
        {
            if (nextMission == null)
                throw new ArgumentNullException("nextMission");

            if (this.NextMission != null)
                throw new InvalidOperationException("NextMission already set");

            this.NextMission = nextMission;
        }

        public String Id
        {
            get { return this._id; }
        }

        public String Title
        {
            get { return this._title != null ? this._title.Value : null; }
        }

        public CampaignChapter Chapter
        {
            get { return this._chapter != null ? this._chapter.Value : null; }
        }

        public String Description
        {
            get { return this._description != null ? this._description.Value : null; }
        }

        public ReadOnlyList<EnemyRollTemplate> Enemies
        {
            get { return this._enemies; }
        }

        public Int32 MaxStuffItems
        {
            get { return this._maxStuffItems; }
        }

        public ReadOnlyList<StuffRollTemplate> Stuff
        {
            get { return this._stuff; }
        }

        public ReadOnlyList<PlaycardTemplate> RequiredPlaycards
        {
            get { return DereferenceCollection(this._requiredPlaycards, ref this._requiredPlaycards_Dereferenced); }
        }

        public CarTemplate RequiredCar
        {
            get { return this._requiredCar != null ? this._requiredCar.Value : null; }
        }

        public CarTemplate EnemyCar
        {
            get { return this._enemyCar != null ? this._enemyCar.Value : null; }
        }

        public Map Map
        {
            get { return this._map; }
        }

        public ReadOnlyList<CampaignMission> RequiredMissions
        {
            get { return DereferenceCollection(this._requiredMissions, ref this._requiredMissions_Dereferenced); }
        }

        public Dialogue StartDialogue
        {
            get { return this._startDialogue != null ? this._startDialogue.Value : null; }
        }

        public Dialogue FinishDialogue
        {
            get { return this._finishDialogue != null ? this._finishDialogue.Value : null; }
        }

        public String FinishVideoComicsName
        {
            get { return this._finishVideoComicsName; }
        }

        public PlaycardTemplate PlaycardOnMissionBackground
        {
            get { return this._playcardOnMissionBackground != null ? this._playcardOnMissionBackground.Value : null; }
        }

        public ReadOnlyList<ItemDrop> Reward
        {
            get { return this._reward; }
        }

        public Int32 RequiredGangLevel
        {
            get { return this._requiredGangLevel; }
        }

        public Int32 RecommendedGangLevel
        {
            get { return this._recommendedGangLevel; }
        }

        public Int32 EnergyCost
        {
            get { return this._energyCost; }
        }

        public Int32 PositionX
        {
            get { return this._positionX; }
        }

        public Int32 PositionY
        {
            get { return this._positionY; }
        }

        public ItemTemplate ItemOnPreview
        {
            get { return this._itemOnPreview != null ? this._itemOnPreview.Value : null; }
        }

        public CampaignMission(String id, LocalizedString title, DocumentReference<CampaignChapter> chapter, LocalizedString description, ReadOnlyList<EnemyRollTemplate> enemies, Int32 maxStuffItems, ReadOnlyList<StuffRollTemplate> stuff, ReadOnlyList<DocumentReference<PlaycardTemplate>> requiredPlaycards, DocumentReference<CarTemplate> requiredCar, DocumentReference<CarTemplate> enemyCar, Map map, ReadOnlyList<DocumentReference<CampaignMission>> requiredMissions, DocumentReference<Dialogue> startDialogue, DocumentReference<Dialogue> finishDialogue, String finishVideoComicsName, DocumentReference<PlaycardTemplate> playcardOnMissionBackground, ReadOnlyList<ItemDrop> reward, Int32 requiredGangLevel, Int32 recommendedGangLevel, Int32 energyCost, Int32 positionX, Int32 positionY, DocumentReference<ItemTemplate> itemOnPreview)
        {
            this._id = id;
            this._title = title;
            this._chapter = chapter;
            this._description = description;
            this._enemies = enemies; EmptyIfNull(ref this._enemies);
            this._maxStuffItems = maxStuffItems;
            this._stuff = stuff; EmptyIfNull(ref this._stuff);
            this._requiredPlaycards = requiredPlaycards; EmptyIfNull(ref this._requiredPlaycards);
            this._requiredCar = requiredCar;
            this._enemyCar = enemyCar;
            this._map = map;
            this._requiredMissions = requiredMissions; EmptyIfNull(ref this._requiredMissions);
            this._startDialogue = startDialogue;
            this._finishDialogue = finishDialogue;
            this._finishVideoComicsName = finishVideoComicsName;
            this._playcardOnMissionBackground = playcardOnMissionBackground;
            this._reward = reward; EmptyIfNull(ref this._reward);
            this._requiredGangLevel = requiredGangLevel;
            this._recommendedGangLevel = recommendedGangLevel;
            this._energyCost = energyCost;
            this._positionX = positionX;
            this._positionY = positionY;
            this._itemOnPreview = itemOnPreview;
            this.hashCode = this.ComputeHashCode();
        }
    
        protected internal override void Init(GameData gameData, String languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);
            if (this._chapter != null) { this._chapter.Resolve(gameData.FindDocument); }
            foreach (var value in this._requiredPlaycards) { value.Resolve(gameData.FindDocument); }
            if (this._requiredCar != null) { this._requiredCar.Resolve(gameData.FindDocument); }
            if (this._enemyCar != null) { this._enemyCar.Resolve(gameData.FindDocument); }
            foreach (var value in this._requiredMissions) { value.Resolve(gameData.FindDocument); }
            if (this._startDialogue != null) { this._startDialogue.Resolve(gameData.FindDocument); }
            if (this._finishDialogue != null) { this._finishDialogue.Resolve(gameData.FindDocument); }
            if (this._playcardOnMissionBackground != null) { this._playcardOnMissionBackground.Resolve(gameData.FindDocument); }
            if (this._itemOnPreview != null) { this._itemOnPreview.Resolve(gameData.FindDocument); }
        }
        
        protected internal override void SetLanguage(String languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");
            if (this._title != null) this._title.SetLanguage(languageId);
            if (this._description != null) this._description.SetLanguage(languageId);
        }
        
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            visitor.Visit(this);
            for (var index = 0; index < this._enemies.Count; index++) { this._enemies[index].Apply(visitor); }
            for (var index = 0; index < this._stuff.Count; index++) { this._stuff[index].Apply(visitor); }
            if (this._map != null) { this._map.Apply(visitor); }
            for (var index = 0; index < this._reward.Count; index++) { this._reward[index].Apply(visitor); }
        }
        public bool Equals(CampaignMission other)
        {
            return this.Equals((Object)other);
        }

        public override bool Equals(Object value)
        {
            if (!(value is CampaignMission)) return false;
            if (Object.ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            
            var other = (CampaignMission)value;
            return
                this.GetHashCode() == other.GetHashCode() &&
                AreEquals(this._id, other._id) &&
                AreEquals(this._title, other._title) &&
                AreEquals(this._chapter, other._chapter) &&
                AreEquals(this._description, other._description) &&
                AreEquals(this._enemies, other._enemies) &&
                AreEquals(this._maxStuffItems, other._maxStuffItems) &&
                AreEquals(this._stuff, other._stuff) &&
                AreEquals(this._requiredPlaycards, other._requiredPlaycards) &&
                AreEquals(this._requiredCar, other._requiredCar) &&
                AreEquals(this._enemyCar, other._enemyCar) &&
                AreEquals(this._map, other._map) &&
                AreEquals(this._requiredMissions, other._requiredMissions) &&
                AreEquals(this._startDialogue, other._startDialogue) &&
                AreEquals(this._finishDialogue, other._finishDialogue) &&
                AreEquals(this._finishVideoComicsName, other._finishVideoComicsName) &&
                AreEquals(this._playcardOnMissionBackground, other._playcardOnMissionBackground) &&
                AreEquals(this._reward, other._reward) &&
                AreEquals(this._requiredGangLevel, other._requiredGangLevel) &&
                AreEquals(this._recommendedGangLevel, other._recommendedGangLevel) &&
                AreEquals(this._energyCost, other._energyCost) &&
                AreEquals(this._positionX, other._positionX) &&
                AreEquals(this._positionY, other._positionY) &&
                AreEquals(this._itemOnPreview, other._itemOnPreview);
        }

        public override Int32 GetHashCode()
        {
            return this.hashCode;
        }
        
        Int32 IComparable.CompareTo(Object obj)
        {
            return this.CompareTo(obj as CampaignMission);
        }
        
        public Int32 CompareTo(CampaignMission other)
        {
            if (other == null) return 1;
            return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        
        public static Boolean operator ==(CampaignMission value1, CampaignMission value2)
        {
            return Object.Equals(value1, value2);
        }
        
        public static Boolean operator !=(CampaignMission value1, CampaignMission value2)
        {
            return !Object.Equals(value1, value2);
        }

        private Int32 ComputeHashCode()
        {
            return
                this.GetType().Name.GetHashCode() +
                GetHashCodeFor(this._id) +
                GetHashCodeFor(this._title) +
                GetHashCodeFor(this._chapter) +
                GetHashCodeFor(this._description) +
                GetHashCodeFor(this._enemies) +
                GetHashCodeFor(this._maxStuffItems) +
                GetHashCodeFor(this._stuff) +
                GetHashCodeFor(this._requiredPlaycards) +
                GetHashCodeFor(this._requiredCar) +
                GetHashCodeFor(this._enemyCar) +
                GetHashCodeFor(this._map) +
                GetHashCodeFor(this._requiredMissions) +
                GetHashCodeFor(this._startDialogue) +
                GetHashCodeFor(this._finishDialogue) +
                GetHashCodeFor(this._finishVideoComicsName) +
                GetHashCodeFor(this._playcardOnMissionBackground) +
                GetHashCodeFor(this._reward) +
                GetHashCodeFor(this._requiredGangLevel) +
                GetHashCodeFor(this._recommendedGangLevel) +
                GetHashCodeFor(this._energyCost) +
                GetHashCodeFor(this._positionX) +
                GetHashCodeFor(this._positionY) +
                GetHashCodeFor(this._itemOnPreview);
        }

        public override String ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("Id: ").Append(this._id).Append(", ");
            builder.Append("Title: ").Append((String)this._title).Append(", ");
            builder.Append("Chapter: ").Append(this._chapter).Append(", ");
            builder.Append("Description: ").Append((String)this._description).Append(", ");
            builder.Append("Enemies: ").Append(this._enemies).Append(", ");
            builder.Append("Max Stuff Items: ").Append(this._maxStuffItems).Append(", ");
            builder.Append("Stuff: ").Append(this._stuff).Append(", ");
            builder.Append("Required Playcards: ").Append(this._requiredPlaycards).Append(", ");
            builder.Append("Required Car: ").Append(this._requiredCar).Append(", ");
            builder.Append("Enemy Car: ").Append(this._enemyCar).Append(", ");
            builder.Append("Map: ").Append(this._map).Append(", ");
            builder.Append("Requred Missions: ").Append(this._requiredMissions).Append(", ");
            builder.Append("Start Dialogue: ").Append(this._startDialogue).Append(", ");
            builder.Append("Finish Dialogue: ").Append(this._finishDialogue).Append(", ");
            builder.Append("Finish Video Comics Name: ").Append(this._finishVideoComicsName).Append(", ");
            builder.Append("Playcard On Mission Background: ").Append(this._playcardOnMissionBackground).Append(", ");
            builder.Append("Reward: ").Append(this._reward).Append(", ");
            builder.Append("Required Gang Level: ").Append(this._requiredGangLevel).Append(", ");
            builder.Append("Recommended Gang Level: ").Append(this._recommendedGangLevel).Append(", ");
            builder.Append("Energy Cost: ").Append(this._energyCost).Append(", ");
            builder.Append("Position X: ").Append(this._positionX).Append(", ");
            builder.Append("Position Y: ").Append(this._positionY).Append(", ");
            builder.Append("Item On Preview: ").Append(this._itemOnPreview).Append(", ");
            if (builder.Length > 2) builder.Length -= 2;
            return builder.ToString();

        }
    }
}
