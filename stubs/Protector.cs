// Stand-in for the release build's protector and packer: it decodes nothing and loads nothing.
namespace QC0it4ZpwnN6nHPp4S
{
    internal static class ResourceLookup
    {
        internal static bool pUrlhhbls(int id)
        {
            return true;
        }

        internal static string I2q97cP0C(int id)
        {
            return id.ToString();
        }
    }
}

namespace no1MOYLdLHpYdDjtUK
{
    internal static class SetupHelper
    {
        internal static void lC3ExiFVur2C1()
        {
        }
    }
}

namespace AssemblyLoader
{
    internal static class EmbeddedAssemblyLoader
    {
        internal static void EnsureInitialized()
        {
        }
    }
}
