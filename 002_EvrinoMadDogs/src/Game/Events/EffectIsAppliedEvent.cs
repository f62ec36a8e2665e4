using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EffectIsAppliedEvent : IEvent, System.IEquatable<EffectIsAppliedEvent>
    {
        public Identity Target { get; set; }

        public Identity Source { get; set; }

        public int EffectTemplateId { get; set; }

        public EffectAttribute Attribute { get; set; }

        public float Value { get; set; }

        public EffectAttribute ValueReductionAttribute { get; set; }

        public EffectIsAppliedEvent()
        {
        }

        public EffectIsAppliedEvent(Identity target, Identity source, int effectTemplateId, EffectAttribute attribute, float value, EffectAttribute valueReductionAttribute)
        {
            this.Target = target;
            this.Source = source;
            this.EffectTemplateId = effectTemplateId;
            this.Attribute = attribute;
            this.Value = value;
            this.ValueReductionAttribute = valueReductionAttribute;
        }

        public override int GetHashCode()
        {
            return (this.Target == null ? 0 : this.Target.GetHashCode()) + (this.Source == null ? 0 : this.Source.GetHashCode()) + (this.EffectTemplateId == 0 ? 0 : this.EffectTemplateId.GetHashCode()) + (this.Attribute == default(EffectAttribute) ? 0 : this.Attribute.GetHashCode()) + (this.Value == 0F ? 0 : this.Value.GetHashCode()) + (this.ValueReductionAttribute == default(EffectAttribute) ? 0 : this.ValueReductionAttribute.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as EffectIsAppliedEvent);
        }

        public bool Equals(EffectIsAppliedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.Target, other.Target) && object.Equals(this.Source, other.Source) && object.Equals(this.EffectTemplateId, other.EffectTemplateId) && object.Equals(this.Attribute, other.Attribute) && object.Equals(this.Value, other.Value) && object.Equals(this.ValueReductionAttribute, other.ValueReductionAttribute);
        }

        public override string ToString()
        {
            return "EffectIsAppliedEvent" + ", Target: " + this.Target?.ToString() + ", Source: " + this.Source?.ToString() + ", EffectTemplateId: " + this.EffectTemplateId.ToString() + ", Attribute: " + this.Attribute.ToString() + ", Value: " + this.Value.ToString() + ", ValueReductionAttribute: " + this.ValueReductionAttribute.ToString();
        }
    }
}
