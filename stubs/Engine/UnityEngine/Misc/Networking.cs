// Stand-in for the UnityEngine.Networking namespace: the scripts only name it in a using, so it holds nothing usable.
// A namespace exists in an assembly only through a type, hence this internal one.
namespace UnityEngine.Networking
{
	internal static class NamespaceMarker
	{
	}
}
