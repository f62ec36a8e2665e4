#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class LogEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<LogEvent>
	{
		public System.String Level { get; set; }
		public System.String Time { get; set; }
		public System.String Message { get; set; }
		public System.String Error { get; set; }
		public System.String Logger { get; set; }
		public System.String LoggerFull { get; set; }

		public LogEvent() { }
		public LogEvent(System.String level, System.String time, System.String message, System.String error, System.String logger, System.String loggerfull)
		{
			this.Level = level;
			this.Time = time;
			this.Message = message;
			this.Error = error;
			this.Logger = logger;
			this.LoggerFull = loggerfull;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Level == default(System.String) ? 0 : Level.GetHashCode()) +
				(Time == default(System.String) ? 0 : Time.GetHashCode()) +
				(Message == default(System.String) ? 0 : Message.GetHashCode()) +
				(Error == default(System.String) ? 0 : Error.GetHashCode()) +
				(Logger == default(System.String) ? 0 : Logger.GetHashCode()) +
				(LoggerFull == default(System.String) ? 0 : LoggerFull.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as LogEvent);
		}
		public Boolean Equals(LogEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Level, other.Level) &&
				Object.Equals(this.Time, other.Time) &&
				Object.Equals(this.Message, other.Message) &&
				Object.Equals(this.Error, other.Error) &&
				Object.Equals(this.Logger, other.Logger) &&
				Object.Equals(this.LoggerFull, other.LoggerFull);
		}

		public override String ToString()
		{
			return
				"LogEvent" +
				", Level: " + this.Level +
				", Time: " + this.Time +
				", Message: " + this.Message +
				", Error: " + this.Error +
				", Logger: " + this.Logger +
				", LoggerFull: " + this.LoggerFull;
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class LogsResponse : IResponse, IEquatable<LogsResponse>
	{
		public System.Collections.Generic.List<LogEvent> Logs { get; set; }

		public LogsResponse() { }
		public LogsResponse(System.Collections.Generic.List<LogEvent> logs)
		{
			this.Logs = logs;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Logs == default(System.Collections.Generic.List<LogEvent>) ? 0 : Logs.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as LogsResponse);
		}
		public Boolean Equals(LogsResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Logs, other.Logs);
		}

		public override String ToString()
		{
			return
				"LogsResponse" +
				", Logs: " + this.Logs?.ToString();
		}
	}
}
#pragma warning restore
