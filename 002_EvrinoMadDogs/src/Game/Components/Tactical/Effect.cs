/*
 * An effect instance created from an effect template, with a value and a source identity. The
 * constructor copies the template's attribute, status, timing, application method and duration
 * settings. The applied flags and values start at their defaults. ToString formats the effect for
 * display.
 */
using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class Effect
	{
		public int TemplateId { get; set; }
		public Identity Source { get; set; }
		public EffectAttribute Attribute { get; set; }
		public EffectStatus Status { get; set; }
		public EffectAttribute ValueReductionAttribute { get; set; }
		public EffectApplicationTime ApplicationTime { get; set; }
		public EffectApplicationMethod ApplicationMethod { get; set; }
		public EntityEvent DurationUnits { get; set; }
		public int? Duration { get; set; }

		public bool IsApplied { get; set; }
		public bool IsWithdrawed { get; set; }

		public float Value { get; set; }
		public float AppliedValue { get; set; }
		public float AttributeValueAfterApply { get; set; }

		public Effect()
		{
		}

		public Effect(EffectTemplate effectTemplate, float value, Identity source)
		{
			if (effectTemplate == null) throw new ArgumentNullException(nameof(effectTemplate));
			if (source == null) throw new ArgumentNullException(nameof(source));

			TemplateId = effectTemplate.Id;
			Value = value;
			Source = source;
			Status = effectTemplate.Status;
			Attribute = effectTemplate.Attribute;
			ValueReductionAttribute = effectTemplate.ValueReductionAttribute;
			ApplicationTime = effectTemplate.ApplicationTime;
			ApplicationMethod = effectTemplate.ApplicationMethod;
			DurationUnits = effectTemplate.DurationUnits;
			Duration = effectTemplate.Duration;
		}

		public Effect Clone() => (Effect) MemberwiseClone();

		public override string ToString()
		{
			var sign = "+";
			// Addition is the default sign. For example, a multiplication effect of 1.5 lasting 2
			// units from World prints as the attribute, then "* 1.5 on 2", then the duration
			// units.
			if (ApplicationMethod == EffectApplicationMethod.Multiplication)
				sign = "*";
			else if (ApplicationMethod == EffectApplicationMethod.Set)
				sign = "=";
			var duration = "";
			// The duration part appears only when both the units and a count are known.
			if (DurationUnits != EntityEvent.Undefined && Duration.HasValue)
			{
				duration = $" on {Duration} {DurationUnits}";
			}
			var source = "";
			// A World source is left out, so only specific sources are named.
			if (Source != null && Source != Identity.World)
			{
				source = " from ( " + Source + " )";
			}
			return Attribute + " " + sign + " " + Value + duration + source;
		}
	}
}
