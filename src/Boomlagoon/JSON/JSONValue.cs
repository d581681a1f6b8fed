/*
 * Wraps one JSON value with a tag naming its kind. From builds the whole tree recursively from a
 * System.Text.Json element, and ToString writes it back as JSON text, objects and arrays through
 * their own ToString.
 */
using System.Globalization;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// One JSON value: its type and what it holds.
	/// </summary>
	public class JSONValue
	{
		/// <summary>
		/// Holds a string, double, bool, JSONObject, JSONArray or null, matching Type.
		/// </summary>
		readonly object value;

		public JSONValue(JSONValueType type, object value)
		{
			Type = type;
			this.value = value;
		}

		public JSONValueType Type { get; private set; }

		/// <summary>
		/// Each typed getter gives null when the value is of another kind, so Str of a number is
		/// null.
		/// </summary>
		public string Str { get { return value as string; } }

		public JSONObject Obj { get { return value as JSONObject; } }

		public JSONArray Array { get { return value as JSONArray; } }

		/// <summary>
		/// Reads a value of the System.Text.Json parser, which JSONObject.Parse hands on to.
		/// </summary>
		internal static JSONValue From(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					JSONObject obj = new JSONObject();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						// JSONObject.Add overwrites, so for {"a":1,"a":2} only the later 2 is
						// kept.
						obj.Add(property.Name, From(property.Value));
					}
					return new JSONValue(JSONValueType.Object, obj);
				case JsonValueKind.Array:
					JSONArray array = new JSONArray();
					foreach (JsonElement item in element.EnumerateArray())
					{
						array.Add(From(item));
					}
					return new JSONValue(JSONValueType.Array, array);
				case JsonValueKind.String:
					return new JSONValue(JSONValueType.String, element.GetString());
				case JsonValueKind.Number:
					// Every number becomes a double, so 3 is read as 3.0 and written back as 3.
					return new JSONValue(JSONValueType.Number, element.GetDouble());
				case JsonValueKind.True:
				case JsonValueKind.False:
					return new JSONValue(JSONValueType.Boolean, element.GetBoolean());
				default:
					// Null and any other kind fall here.
					return new JSONValue(JSONValueType.Null, null);
			}
		}

		/// <summary>
		/// The value as JSON text.
		/// </summary>
		public override string ToString()
		{
			switch (Type)
			{
				case JSONValueType.String:
					return JsonSerializer.Serialize(Str);
				case JSONValueType.Number:
					// The round-trip format in the invariant culture writes 0.1 as 0.1 on every
					// locale.
					return ((double)value).ToString("R", CultureInfo.InvariantCulture);
				case JSONValueType.Boolean:
					return (bool)value ? "true" : "false";
				case JSONValueType.Null:
					return "null";
				default:
					return value.ToString();
			}
		}
	}
}
