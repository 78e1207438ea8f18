#pragma warning disable 1591

namespace Common
{
	// Aapt generated file. Do not edit.
	// This file should be placed in the primary binding project of a set of binding projects.
	// This file should depend on _Microsoft.Android.Resource.Designer to provide the actual resource
	// identifiers. Can be generated using the Aapt task or the MSBuild tasks.
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
	}
}
#pragma warning restore 1591
