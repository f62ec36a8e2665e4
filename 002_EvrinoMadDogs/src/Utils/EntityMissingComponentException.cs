/*
 * Exception raised when an entity lacks a required component; its message names the component's
 * Type.
 */
using System;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Utils
{
	[Serializable]
	public class EntityMissingComponentException : ApplicationException
	{
		public EntityMissingComponentException(Type componentType) : base(GetMessage(componentType
			)) { }
		
		public EntityMissingComponentException(Type componentType,Exception innerException
			) : base(GetMessage(componentType),innerException) { }
		
		private static string GetMessage(Type componentType)
		{
			// GetMessage runs inside the base-constructor call, so a null type throws
			// ArgumentNullException while the exception is still being constructed.
			if(componentType==null)
				throw new ArgumentNullException("componentType");
			
			return string.Format("Entity missing required component of type '{0}'.",componentType);
		}
		
		protected EntityMissingComponentException(SerializationInfo info,StreamingContext
			context) : base(info,context) { }
	}
}
