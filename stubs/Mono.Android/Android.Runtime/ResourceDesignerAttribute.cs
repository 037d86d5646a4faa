// Stand-in of the Android host for this machine: names the app's Resource class (ids of its
// layouts, views, strings), which the stand-in's layout inflater reads.
using System;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public bool IsApplication { get; set; }
	}
}

namespace Android.Runtime
{
	/// <summary>Marks a parameter whose int values the binding generator turned into an enum.</summary>
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}
}
