/*
 * Records a command name and its state, and makes System.Text.Json write and read the state as its
 * enum name rather than as a number.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AX.Welrator.Monitor.Output.Models
{
	public class CommandInfoDto : BaseDto
	{
		public string CommandName { get; set; }
		[JsonConverter(typeof(StateConverter))] 
		public CommandState CommandState { get; set; }

		public CommandInfoDto()
		{ }

		public CommandInfoDto(string commandName, CommandState commandState)
		{
			CommandName = commandName;
			CommandState = commandState;
		}

		public sealed class StateConverter : JsonConverter<CommandState>
		{
			private CommandState Deserialize(string value)
			{
				// Enum.Parse is case-sensitive here, so only exact names such as the written ones
				// are read back; a null or unknown string throws.
				return (CommandState)System.Enum.Parse(typeof(CommandState), value);
			}

			private string Serialize(CommandState state)
			{
				return state.ToString();
			}

			public override CommandState Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
			{
				return Deserialize(reader.GetString());
			}

			public override void Write(Utf8JsonWriter writer, CommandState jobState, JsonSerializerOptions options)
			{
				writer.WriteStringValue(Serialize(jobState));
			}
		}
	}
}
