using System;

namespace Boomlagoon.JSON
{
    /// <summary>
    /// Defines the types of encapsulated values in a JSONValue.
    /// </summary>
    public enum JSONValueType
    {
        /// <summary>
        /// The JSONValue contains a string.
        /// </summary>
        String,

        /// <summary>
        /// The JSONValue contains a number (either double or integer).
        /// </summary>
        Number,

        /// <summary>
        /// The JSONValue contains a JSON object with key-value pairs.
        /// </summary>
        Object,

        /// <summary>
        /// The JSONValue contains an array of JSONValue objects.
        /// </summary>
        Array,

        /// <summary>
        /// The JSONValue contains a boolean value (true or false).
        /// </summary>
        Boolean,

        /// <summary>
        /// The JSONValue contains a null value.
        /// </summary>
        Null,
    }
}
