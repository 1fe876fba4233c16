// Stand-ins for the namespaces Prime31 and Cross, which scripts name in using lines but take nothing
// from; a namespace needs a type to exist, so each holds an empty internal one.
namespace Prime31
{
    internal static class Namespace
    {
    }
}

namespace Cross
{
    internal static class Namespace
    {
    }
}
