#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ServerCommandDescription : IEquatable<ServerCommandDescription>
	{
		public System.String DisplayName { get; set; }
		public System.String Name { get; set; }
		public ReadOnlyCollection<ServerCommandParameterDescription> Parameters { get; set; }
		public System.Boolean IsLongRunning { get; set; }

		public ServerCommandDescription() { }
		public ServerCommandDescription(System.String displayname, System.String name, ReadOnlyCollection<ServerCommandParameterDescription> parameters, System.Boolean islongrunning)
		{
			this.DisplayName = displayname;
			this.Name = name;
			this.Parameters = parameters;
			this.IsLongRunning = islongrunning;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(DisplayName == default(System.String) ? 0 : DisplayName.GetHashCode()) +
				(Name == default(System.String) ? 0 : Name.GetHashCode()) +
				(Parameters == default(ReadOnlyCollection<ServerCommandParameterDescription>) ? 0 : Parameters.GetHashCode()) +
				(IsLongRunning == default(System.Boolean) ? 0 : IsLongRunning.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as ServerCommandDescription);
		}
		public Boolean Equals(ServerCommandDescription other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.DisplayName, other.DisplayName) &&
				Object.Equals(this.Name, other.Name) &&
				Object.Equals(this.Parameters, other.Parameters) &&
				Object.Equals(this.IsLongRunning, other.IsLongRunning);
		}

		public override String ToString()
		{
			return
				"ServerCommandDescription" +
				", DisplayName: " + this.DisplayName +
				", Name: " + this.Name +
				", Parameters: " + this.Parameters?.ToString() +
				", IsLongRunning: " + this.IsLongRunning.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ServerCommandParameterDescription : IEquatable<ServerCommandParameterDescription>
	{
		public System.String Name { get; set; }
		public System.String Type { get; set; }
		public System.TypeCode TypeCode { get; set; }
		public System.Boolean IsHidden { get; set; }
		public System.Boolean IsOptional { get; set; }

		public ServerCommandParameterDescription() { }
		public ServerCommandParameterDescription(System.String name, System.String type, System.TypeCode typecode, System.Boolean ishidden, System.Boolean isoptional)
		{
			this.Name = name;
			this.Type = type;
			this.TypeCode = typecode;
			this.IsHidden = ishidden;
			this.IsOptional = isoptional;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Name == default(System.String) ? 0 : Name.GetHashCode()) +
				(Type == default(System.String) ? 0 : Type.GetHashCode()) +
				(TypeCode == default(System.TypeCode) ? 0 : TypeCode.GetHashCode()) +
				(IsHidden == default(System.Boolean) ? 0 : IsHidden.GetHashCode()) +
				(IsOptional == default(System.Boolean) ? 0 : IsOptional.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as ServerCommandParameterDescription);
		}
		public Boolean Equals(ServerCommandParameterDescription other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Name, other.Name) &&
				Object.Equals(this.Type, other.Type) &&
				Object.Equals(this.TypeCode, other.TypeCode) &&
				Object.Equals(this.IsHidden, other.IsHidden) &&
				Object.Equals(this.IsOptional, other.IsOptional);
		}

		public override String ToString()
		{
			return
				"ServerCommandParameterDescription" +
				", Name: " + this.Name +
				", Type: " + this.Type +
				", TypeCode: " + this.TypeCode.ToString() +
				", IsHidden: " + this.IsHidden.ToString() +
				", IsOptional: " + this.IsOptional.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ServerCommandsResponse : IResponse, IEquatable<ServerCommandsResponse>
	{
		public ReadOnlyCollection<ServerCommandDescription> Commands { get; set; }

		public ServerCommandsResponse() { }
		public ServerCommandsResponse(ReadOnlyCollection<ServerCommandDescription> commands)
		{
			this.Commands = commands;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Commands == default(ReadOnlyCollection<ServerCommandDescription>) ? 0 : Commands.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as ServerCommandsResponse);
		}
		public Boolean Equals(ServerCommandsResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Commands, other.Commands);
		}

		public override String ToString()
		{
			return
				"ServerCommandsResponse" +
				", Commands: " + this.Commands?.ToString();
		}
	}

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ServerCommandExecuteResponse : IResponse, IEquatable<ServerCommandExecuteResponse>
	{
		public System.Object Value { get; set; }

		public ServerCommandExecuteResponse() { }
		public ServerCommandExecuteResponse(System.Object value)
		{
			this.Value = value;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Value == default(System.Object) ? 0 : Value.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as ServerCommandExecuteResponse);
		}
		public Boolean Equals(ServerCommandExecuteResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Value, other.Value);
		}

		public override String ToString()
		{
			return
				"ServerCommandExecuteResponse" +
				", Value: " + this.Value?.ToString();
		}
	}
}
#pragma warning restore
