// Stand-in for the Magic UI library, which no registry serves: the program only names its
// namespace, and a namespace is seen from another assembly only through a type in it.
namespace MagicLibrary
{
	internal class NamespaceHolder
	{
	}
}
