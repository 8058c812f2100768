/*
 * Declares three configurator kinds with fixed numeric values, Unknown being 2.
 */
namespace Encoders
{
    public enum ConfiguratorTypes
    {
        Simple = 0,
        Advanced = 1,
        Unknown = 2
    }
}
