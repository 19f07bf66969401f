/*
 * Declares an empty internal helper class that has no members.
 */
namespace Pelrelix.Shared.Helpers
{
    internal class ResourceManagerHelper
    {

    }
}
