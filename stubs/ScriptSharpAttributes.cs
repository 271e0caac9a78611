// Stand-in for the Script# compiler's attributes (Script# can't be had here). They only mark members for the
// C#-to-JavaScript compiler and do nothing in a .NET build.

namespace System
{
	/// <summary>
	/// Tells the script compiler how to name a member in the generated script.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ScriptNameAttribute : Attribute
	{
		/// <summary>
		/// Gets or sets whether the member keeps the case of its name.
		/// </summary>
		public bool PreserveCase { get; set; }

		/// <summary>
		/// Gets or sets whether the member keeps its name unminimised.
		/// </summary>
		public bool PreserveName { get; set; }
	}
}

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Tells the script compiler to leave the type out of the generated script.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ScriptIgnoreAttribute : Attribute
	{
	}

	/// <summary>
	/// Tells the script compiler that the type is provided by script it does not generate.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ScriptImportAttribute : Attribute
	{
	}
}
