// Stand-in for Unity's UnityEngine.Advertisements and UnityEngine.Analytics: src only imports them.
namespace UnityEngine.Advertisements
{
	// Placeholder: a namespace exists only if it holds a type.
	internal static class Placeholder
	{
	}
}

namespace UnityEngine.Analytics
{
	// Placeholder: a namespace exists only if it holds a type.
	internal static class Placeholder
	{
	}
}
