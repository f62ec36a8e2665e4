/*
 * Argument exception stating that an entity is outside the named group; the group text is inserted
 * unchanged and paramName goes to ArgumentException.
 */
using System;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Utils
{
	[Serializable]
	public class EntityNotInGroupArgumentException : ArgumentException
	{
		public EntityNotInGroupArgumentException(string group,string paramName) :
			base("Entity doesn't belong to required group '"+group+"'",paramName) { }
		
		protected EntityNotInGroupArgumentException(SerializationInfo info,
			StreamingContext context) : base(info,context) { }
	}
}
