/*
 * Holds two internal string constants for the timing service and the timing broker, each set to
 * the same text as its own name, on a class carrying script ignore and import attributes.
 */
namespace Ace.Core
{
    [System.Runtime.CompilerServices.ScriptIgnoreAttribute]
    [System.Runtime.CompilerServices.ScriptImportAttribute]
    internal static class TimingConstants {
        
        internal const string TIMING_SERVICE = "TIMING_SERVICE";
        
        internal const string TIMING_BROKER = "TIMING_BROKER";
    }
}
