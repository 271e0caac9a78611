/*
 * Declares read access to a keyed bag of object values, with typed getters for strings, integers,
 * nullable integers, booleans and nullable booleans, and a writable extension that adds setting,
 * removal and a dictionary view.
 */
using System.Collections.Generic;

namespace Ace.Core.Collections
{
    public interface IReadOnlyProperties
    {
        string[] Keys { get; }

        object this[string key] { get; }

        bool Contains(string key);

        string GetString(string key);

        int GetInteger(string key);

        int? GetNullableInteger(string key);

        bool GetBoolean(string key);

        bool? GetNullableBoolean(string key);

        Dictionary<string, object> ToDictionary();
    }

    public interface IProperties : IReadOnlyProperties
    {
        /// <summary>
        /// Hides the inherited read-only indexer with a settable one of the same signature.
        /// </summary>
        new object this[string key] { get; set; }

        void Remove(string key);

        Dictionary<string, object> AsDictionary();
    }
}
