/*
 * Keeps values in the order added and writes them back as JSON text, joined by commas, each value
 * giving its own text through JSONValue.ToString.
 */
using System.Collections.Generic;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// A JSON array of values.
	/// </summary>
	public class JSONArray
	{
		readonly List<JSONValue> values = new List<JSONValue>();

		public void Add(JSONValue value)
		{
			values.Add(value);
		}

		public int Length { get { return values.Count; } }

		public JSONValue this[int index] { get { return values[index]; } }

		public override string ToString()
		{
			return "[" + string.Join(",", values) + "]";
		}
	}
}
