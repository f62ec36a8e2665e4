namespace Evrino.MadDogs.GameParameters
{
    using GameDevWare.Dynamic.Expressions;
    using System;
    using System.Linq;
    using System.Security;
    using System.Text;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public sealed class
        TutorialGDStepSecondary : Document, IEquatable<TutorialGDStepSecondary>, IComparable,
        IComparable<TutorialGDStepSecondary>
    {

        #region Fields

        readonly int hashCode;
        private readonly string _id;
        private readonly string _videoNameToShow;
        private readonly DocumentReference<CharacterDialogue> _characterDialogToShow;
        private readonly DocumentReference<Dialogue> _dialog;
        private readonly string _animationEffectName;
        private readonly int _timerBefore;
        private readonly int _timerAfter;
        private readonly TutorialGDStepSecondaryArrowTarget _arrowTarget;
        private readonly DirectionType _arrowDirection;
        private readonly PointerType _pointerType;
        private readonly TutorialGDStepSecondaryMoveToNextSubStep? _moveToNextSubStep;
        private readonly LocalizedString _hintText;
        private readonly DocumentReference<TutorialBattleHints> _hintRef;
        private readonly int? _cameraXPos;
        private readonly int? _cameraYPos;
        private readonly float? _cameraZoom;
        private readonly float _hintOffsetX;
        private readonly float _hintOffsetY;
        #endregion

        #region Properties


        public string Id { get { return _id; } }

        public string VideoNameToShow { get { return _videoNameToShow; } }


        public CharacterDialogue CharacterDialogToShow { get { return _characterDialogToShow != null ? _characterDialogToShow.Value : null; } }

        public Dialogue Dialog { get { return _dialog != null ? _dialog.Value : null; } }

        public string AnimationEffectName { get { return _animationEffectName; } }

        public int TimerBefore { get { return _timerBefore; } }

        public int TimerAfter { get { return _timerAfter; } }

        public TutorialGDStepSecondaryArrowTarget ArrowTarget { get { return _arrowTarget; } }

        public DirectionType ArrowDirection { get { return _arrowDirection; } }

        public PointerType PointerType { get { return _pointerType; } }

        public TutorialGDStepSecondaryMoveToNextSubStep? MoveToNextSubStep { get { return _moveToNextSubStep; } }


        public string HintText { get { return _hintText != null ? _hintText.Value : null; } }


        public TutorialBattleHints HintRef { get { return _hintRef != null ? _hintRef.Value : null; } }

        public int? CameraXPos { get { return _cameraXPos; } }

        public int? CameraYPos { get { return _cameraYPos; } }

        public float? CameraZoom { get { return _cameraZoom; } }

        public float HintOffsetX { get { return _hintOffsetX; } }

        public float HintOffsetY { get { return _hintOffsetY; } }

        #endregion Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public TutorialGDStepSecondary(string id, string videoNameToShow, DocumentReference<CharacterDialogue> characterDialogToShow, DocumentReference<Dialogue> dialog, string animationEffectName, int timerBefore, int timerAfter, TutorialGDStepSecondaryArrowTarget arrowTarget, DirectionType arrowDirection, PointerType pointerType, TutorialGDStepSecondaryMoveToNextSubStep? moveToNextSubStep, LocalizedString hintText, DocumentReference<TutorialBattleHints> hintRef, int? cameraXPos, int? cameraYPos, float? cameraZoom, float hintOffsetX, float hintOffsetY)
        {
            _id = id;
            _videoNameToShow = videoNameToShow;
            _characterDialogToShow = characterDialogToShow;
            _dialog = dialog;
            _animationEffectName = animationEffectName;
            _timerBefore = timerBefore;
            _timerAfter = timerAfter;
            _arrowTarget = arrowTarget;
            _arrowDirection = arrowDirection;
            _pointerType = pointerType;
            _moveToNextSubStep = moveToNextSubStep;
            _hintText = hintText;
            _hintRef = hintRef;
            _cameraXPos = cameraXPos;
            _cameraYPos = cameraYPos;
            _cameraZoom = cameraZoom;
            _hintOffsetX = hintOffsetX;
            _hintOffsetY = hintOffsetY;
            this.hashCode = ComputeHashCode();
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Init(GameData gameData, string languageId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (languageId == null) throw new ArgumentNullException("languageId");
            this.SetLanguage(languageId);

            if (_characterDialogToShow != null) { _characterDialogToShow.Resolve(gameData.FindDocument); }
            if (_dialog != null) { _dialog.Resolve(gameData.FindDocument); }
            if (_hintRef != null) { _hintRef.Resolve(gameData.FindDocument); }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void SetLanguage(string languageId)
        {
            if (languageId == null) throw new ArgumentNullException("languageId");

            if (_hintText != null) _hintText.SetLanguage(languageId);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        protected internal override void Apply(GameData.Visitor visitor)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");

            visitor.Visit(this);
        }


        #region Equality Members

        ///<inheritdoc/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public bool Equals(TutorialGDStepSecondary other)
        {
            return Equals(((object)other));
        }

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override bool Equals(object value)
        {
            if (value is TutorialGDStepSecondary == false) return false;

            if (ReferenceEquals(this, value)) return true;
            if (value == null) return false;
            var instance = (TutorialGDStepSecondary)value;

            return this.GetHashCode() == instance.GetHashCode() &&
                AreEquals(_id, instance._id) &&
            AreEquals(_videoNameToShow, instance._videoNameToShow) &&
            AreEquals(_characterDialogToShow, instance._characterDialogToShow) &&
            AreEquals(_dialog, instance._dialog) &&
            AreEquals(_animationEffectName, instance._animationEffectName) &&
            AreEquals(_timerBefore, instance._timerBefore) &&
            AreEquals(_timerAfter, instance._timerAfter) &&
            AreEquals(_arrowTarget, instance._arrowTarget) &&
            AreEquals(_arrowDirection, instance._arrowDirection) &&
            AreEquals(_pointerType, instance._pointerType) &&
            AreEquals(_moveToNextSubStep, instance._moveToNextSubStep) &&
            AreEquals(_hintText, instance._hintText) &&
            AreEquals(_hintRef, instance._hintRef) &&
            AreEquals(_cameraXPos, instance._cameraXPos) &&
            AreEquals(_cameraYPos, instance._cameraYPos) &&
            AreEquals(_cameraZoom, instance._cameraZoom) &&
            AreEquals(_hintOffsetX, instance._hintOffsetX) &&
            AreEquals(_hintOffsetY, instance._hintOffsetY);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override int GetHashCode()
        {
            return this.hashCode;
        }
        #endregion Equality Members

        #region Comparison

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as TutorialGDStepSecondary);
        }

        ///<inheritdoc/>
        public int CompareTo(TutorialGDStepSecondary other)
        {
            if (other == (TutorialGDStepSecondary)null) return 1; return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }
        #endregion Comparison


        #region Operators

        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator ==(TutorialGDStepSecondary value1, TutorialGDStepSecondary value2)
        {
            return Object.Equals((Object)value1, (Object)value2);
        }
        ///<inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public static bool operator !=(TutorialGDStepSecondary value1, TutorialGDStepSecondary value2)
        {
            return !Object.Equals((Object)value1, (Object)value2);
        }

        #endregion Operators

        #region Helper Methods

        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        private int ComputeHashCode()
        {
            unchecked
            {
                return this.GetType().Name.GetHashCode() +
                    +GetHashCodeFor(_id) +
                    GetHashCodeFor(_videoNameToShow) +
                    GetHashCodeFor(_characterDialogToShow) +
                    GetHashCodeFor(_dialog) +
                    GetHashCodeFor(_animationEffectName) +
                    GetHashCodeFor(_timerBefore) +
                    GetHashCodeFor(_timerAfter) +
                    GetHashCodeFor(_arrowTarget) +
                    GetHashCodeFor(_arrowDirection) +
                    GetHashCodeFor(_pointerType) +
                    GetHashCodeFor(_moveToNextSubStep) +
                    GetHashCodeFor(_hintText) +
                    GetHashCodeFor(_hintRef) +
                    GetHashCodeFor(_cameraXPos) +
                    GetHashCodeFor(_cameraYPos) +
                    GetHashCodeFor(_cameraZoom) +
                    GetHashCodeFor(_hintOffsetX) +
                    GetHashCodeFor(_hintOffsetY);
            }
        }

        /// <inheritdoc />
        [System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
        public override string ToString()
        {
            var str = new StringBuilder();
            str.Append("Id: ").Append(_id).Append(", ");
            str.Append("Video Name To Show: ").Append(_videoNameToShow).Append(", ");
            str.Append("Character Dialog To Show: ").Append(_characterDialogToShow).Append(", ");
            str.Append("Dialog: ").Append(_dialog).Append(", ");
            str.Append("Animation Effect Name: ").Append(_animationEffectName).Append(", ");
            str.Append("Timer Before: ").Append(_timerBefore).Append(", ");
            str.Append("Timer After: ").Append(_timerAfter).Append(", ");
            str.Append("Arrow Target: ").Append(_arrowTarget).Append(", ");
            str.Append("Arrow Direction: ").Append(_arrowDirection).Append(", ");
            str.Append("Pointer Type: ").Append(_pointerType).Append(", ");
            str.Append("Move To Next Sub Step: ").Append(_moveToNextSubStep).Append(", ");
            str.Append("Hint Text: ").Append((string)_hintText).Append(", ");
            str.Append("Hint Ref: ").Append(_hintRef).Append(", ");
            str.Append("Camera XPos: ").Append(_cameraXPos).Append(", ");
            str.Append("Camera YPos: ").Append(_cameraYPos).Append(", ");
            str.Append("Camera Zoom: ").Append(_cameraZoom).Append(", ");
            str.Append("Hint Offset X: ").Append(_hintOffsetX).Append(", ");
            str.Append("Hint Offset Y: ").Append(_hintOffsetY).Append(", ");

            // Remove the final delimiter
            if (str.Length > 2) str.Length -= 2;
            return str.ToString();
        }

        #endregion Helper Methods
    }
}
