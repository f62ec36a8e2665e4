#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SampledCounter : IEquatable<SampledCounter>
	{
		public System.String Category { get; set; }
		public System.String InstanceId { get; set; }
		public System.DateTime Time { get; set; }
		public System.Double Value { get; set; }

		public SampledCounter() { }
		public SampledCounter(System.String category, System.String instanceid, System.DateTime time, System.Double value)
		{
			this.Category = category;
			this.InstanceId = instanceid;
			this.Time = time;
			this.Value = value;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Category == default(System.String) ? 0 : Category.GetHashCode()) +
				(InstanceId == default(System.String) ? 0 : InstanceId.GetHashCode()) +
				(Time == default(System.DateTime) ? 0 : Time.GetHashCode()) +
				(Value == default(System.Double) ? 0 : Value.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as SampledCounter);
		}
		public Boolean Equals(SampledCounter other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Category, other.Category) &&
				Object.Equals(this.InstanceId, other.InstanceId) &&
				Object.Equals(this.Time, other.Time) &&
				Object.Equals(this.Value, other.Value);
		}

		public override String ToString()
		{
			return
				"SampledCounter" +
				", Category: " + this.Category +
				", InstanceId: " + this.InstanceId +
				", Time: " + this.Time.ToString() +
				", Value: " + this.Value.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class CountersResponse : IResponse, IEquatable<CountersResponse>
	{
		public System.Collections.Generic.List<SampledCounter> Counters { get; set; }

		public CountersResponse() { }
		public CountersResponse(System.Collections.Generic.List<SampledCounter> counters)
		{
			this.Counters = counters;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Counters == default(System.Collections.Generic.List<SampledCounter>) ? 0 : Counters.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as CountersResponse);
		}
		public Boolean Equals(CountersResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Counters, other.Counters);
		}

		public override String ToString()
		{
			return
				"CountersResponse" +
				", Counters: " + this.Counters?.ToString();
		}
	}
}
#pragma warning restore
