/*
 * An empty static class in the Mcg.System namespace, with no members.
 */
namespace Mcg.System
{
    using global::System.Resources;

    internal static class SR
    {
    }
}
