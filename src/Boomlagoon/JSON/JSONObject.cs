using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// A JSON object: keys and their values, in the order read.
	/// </summary>
	public class JSONObject
	{
		readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		public void Add(string key, JSONValue value)
		{
			values[key] = value;
		}

		public bool ContainsKey(string key)
		{
			return values.ContainsKey(key);
		}

		/// <summary>
		/// Null when the key is missing or holds something else.
		/// </summary>
		public string GetString(string key)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) ? value.Str : null;
		}

		public JSONArray GetArray(string key)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) ? value.Array : null;
		}

		/// <summary>
		/// The object that the text holds, or null, with an error logged, when it holds none.
		/// </summary>
		public static JSONObject Parse(string jsonString)
		{
			try
			{
				using (JsonDocument document = JsonDocument.Parse(jsonString))
				{
					if (document.RootElement.ValueKind == JsonValueKind.Object)
					{
						return JSONValue.From(document.RootElement).Obj;
					}
				}
				JSONLogger.Error("JSON text is not an object: " + jsonString);
			}
			catch (JsonException e)
			{
				JSONLogger.Error("Invalid JSON: " + e.Message);
			}
			return null;
		}

		public override string ToString()
		{
			return "{" + string.Join(",", values.Select(pair => JsonSerializer.Serialize(pair.Key) + ":" + pair.Value)) + "}";
		}
	}
}
