/*
 * Pairs a named command with a numeric weight as a read-only value that AI code can compare, hash
 * and print.
 */
namespace Evrino.MadDogs.Game.Ai
{
	using System;
	using Evrino.MadDogs.Game.Commands;

	/// <summary>
	/// Representation of an action and weight that it belongs to.
	/// </summary>
	public struct Decision : IEquatable<Decision>
	{

#pragma warning disable 1591

		public readonly string ActionName;
		public readonly Command Action;
		public readonly Single Weight;

		public Decision(string actionName, Command action, Single weight)
		{
			this.ActionName	= actionName;
			this.Action		= action;
			this.Weight		= weight;
		}

		public override Boolean Equals(Object obj)
		{
			return (obj is Decision) ? (this.Equals((Decision) obj)) : (false);
		}
		public Boolean Equals(Decision other)
		{
			// Action is compared by reference; a weight gap below Single.Epsilon, the smallest
			// positive float, in practice means the weights must be exactly equal.
			return this.ActionName == other.ActionName
				&& ReferenceEquals(this.Action, other.Action)
				&& Math.Abs(this.Weight - other.Weight) < Single.Epsilon;
		}
		public override Int32 GetHashCode()
		{
			// Action is left out of the hash, which stays consistent because equal decisions
			// always share name and weight.
			return (this.ActionName ?? "").GetHashCode() + this.Weight.GetHashCode();
		}

		public static Boolean operator ==(Decision x, Decision y)
		{
			return x.Equals(y);
		}
		public static Boolean operator !=(Decision x, Decision y)
		{
			return !(x == y);
		}

		public override string ToString()
		{
			return String.Format("Action: {0}, Weight: {1}, ({2})", this.ActionName, this.Weight, this.Action);
		}

		/// <summary>
		/// Default value: null name and action, weight 0.
		/// </summary>
		public static readonly Decision Empty;


#pragma warning restore 1591
	}
}
