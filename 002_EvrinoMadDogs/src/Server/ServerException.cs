/*
 * Defines an application exception that carries a ServerErrorSeverity along with a message
 * rewritten by GetMessage. Every public constructor passes the caller's text through GetMessage.
 * It substitutes a placeholder for null, strips one trailing period, and adds a client-side or
 * server-side prefix chosen by the sign of the severity. The static factories are the usual entry
 * points. The severity-named ones reject a null message, and in their two-argument forms also a
 * null inner exception. The argument helpers build fixed texts that name the offending parameter.
 */
using System;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Server
{
	[Serializable]
	public class ServerException : ApplicationException
	{
		/// <summary>
		/// Set by the public constructors; the serialization constructor does not assign it, so it
		/// keeps the enum's zero value there.
		/// </summary>
		public ServerErrorSeverity Severity { get;private set; }

		/// <summary>
		/// Constructors without a severity use Unknown both for the stored value and for choosing
		/// the client/server prefix.
		/// </summary>
		public ServerException(string message) : base(GetMessage(ServerErrorSeverity.Unknown,
			message)) { Severity=ServerErrorSeverity.Unknown; }
		
		public ServerException(string message,Exception innerException) :
			base(GetMessage(ServerErrorSeverity.Unknown,message),innerException) {
			Severity=ServerErrorSeverity.Unknown; }
		
		public ServerException(ServerErrorSeverity severity,string message) :
			base(GetMessage(severity,message))
		{
			Severity=severity;
		}
		
		public ServerException(ServerErrorSeverity severity,string message,Exception innerException) :
			base(GetMessage(severity,message),innerException)
		{
			Severity=severity;
		}
		
		private ServerException(SerializationInfo info,StreamingContext context) : base(info,context) { }
		
		private static string GetMessage(ServerErrorSeverity severity,string errorMessage)
		{
			if (errorMessage==null)
				errorMessage="No actual message is specified";
				
			// Only one trailing period is stripped, so the period appended below is not doubled:
			// "Bad id." becomes "Bad id" and then "...: Bad id.".
			if (errorMessage.EndsWith("."))
				errorMessage=errorMessage.Substring(0,errorMessage.Length-1);
				
			// Only the numeric sign decides the prefix; which severities count as client-side
			// depends on which enum members have negative values.
			if (severity<0)
				return "An client-side error occurred: "+errorMessage+".";
			else
				return "An server-side error occurred: "+errorMessage+".";
		}
		
		public static ServerException NullOrEmptyArgument(string paramName)
		{
			return new ServerException(ServerErrorSeverity.Mean,"Argument '"+(paramName??"<no param>"
				)+"' can't be null or empty.");
		}
		
		public static ServerException InvalidIdArgument(string paramName)
		{
			return new ServerException(ServerErrorSeverity.Mean,"Argument '"+(paramName??"<no param>"
				)+"' is not valid ObjectId.");
		}
		
		public static ServerException InvalidArgument(string paramName)
		{
			return InvalidArgument(paramName,null);
		}
		
		/// <summary>
		/// A non-null message replaces the generated text completely, and paramName is then not
		/// used at all.
		/// </summary>
		public static ServerException InvalidArgument(string paramName,string message)
		{
			return new ServerException(ServerErrorSeverity.Client,message??
				("Argument's '"+(paramName??"<no param>")+"' value is not valid."));
		}
		
		/// <summary>
		/// The severity-named factories throw ArgumentNullException on a null message rather than
		/// letting GetMessage insert its placeholder.
		/// </summary>
		public static ServerException Unimportant(string message)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			return new ServerException(ServerErrorSeverity.Unimportant,message);
		}
		
		public static ServerException Unimportant(string message,Exception innerException)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			if (innerException==null)
				throw new ArgumentNullException("innerException");
			
			return new ServerException(ServerErrorSeverity.Unimportant,message,innerException);
		}
		
		public static ServerException Fatal(string message)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			return new ServerException(ServerErrorSeverity.Fatal,message);
		}
		
		public static ServerException Fatal(string message,Exception innerException)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			if (innerException==null)
				throw new ArgumentNullException("innerException");
			
			return new ServerException(ServerErrorSeverity.Fatal,message,innerException);
		}
		
		public static ServerException Serious(string message)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			return new ServerException(ServerErrorSeverity.Serious,message);
		}
		
		public static ServerException Serious(string message,Exception innerException)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			if (innerException==null)
				throw new ArgumentNullException("innerException");
			
			return new ServerException(ServerErrorSeverity.Serious,message,innerException);
		}
		
		public static ServerException Mean(string message)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			return new ServerException(ServerErrorSeverity.Mean,message);
		}
		
		public static ServerException Mean(string message,Exception innerException)
		{
			if (message==null)
				throw new ArgumentNullException("message");
			
			if (innerException==null)
				throw new ArgumentNullException("innerException");
			
			return new ServerException(ServerErrorSeverity.Mean,message,innerException);
		}
	}
}
