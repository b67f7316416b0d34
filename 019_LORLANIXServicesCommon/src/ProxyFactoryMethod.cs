/*
 * Delegate that builds a service proxy factory from a binary folder finder.
 */
using LORLANIX.DynamicLoad;
using LORLANIX.Services.Common;

namespace LORLANIX.Services.Common
{
    public delegate ServiceProxyFactory ProxyFactoryMethod(LatestBinaryFolderFinder finder);
}
