using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.Plugin
{
    /// <summary>
    /// Lists the client interfaces (interchange layouts) the user's hospitals may run, for the batch menus.
    /// </summary>
    public interface IClientInterfacePlugin
    {
        IEnumerable<IClientInterface> GetClientInterfaces(IUserProfileLinks userHospitalProfileLinks);
    }

    /// <summary>
    /// One client interface (layout) as the menus show it.
    /// </summary>
    public interface IClientInterface
    {
        int Id { get; }
        string Name { get; }
        string Description { get; }
        string LayoutType { get; }
        bool IsBatchIn { get; }
        bool IsBatchOut { get; }
        bool IsAutoBatch { get; }
    }
}
