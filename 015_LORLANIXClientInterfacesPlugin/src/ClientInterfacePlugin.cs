/*
 * Exports a MEF plugin that lists the client interfaces visible through the given user profile
 * links. It runs the layout list query through InterchangeLayoutFetcher using the injected data
 * access, and turns each returned row into a ClientInterface collected in a list.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace LORLANIX.ClientInterfaces.Plugin;

[Export(typeof(IClientInterfacePlugin))]
public class ClientInterfacePlugin : IClientInterfacePlugin
{
    private readonly IDataAccess _db;

    public ClientInterfacePlugin(IDataAccess db)
    {
        _db = db;
    }
    public IEnumerable<IClientInterface> GetClientInterfaces(IUserProfileLinks userHospitalProfileLinks)
    {
        var result = new List<IClientInterface>();

        var fetcher = new InterchangeLayoutFetcher(_db, userHospitalProfileLinks, false);
        fetcher.ExecuteLayoutListQuery(row =>
        {
            // NotFound is passed as the second argument of ToEnum, to be used when the row's
            // LayoutType does not map to the enum.
            var layoutType = row.ToEnum("LayoutType", LayoutType.NotFound);
            int layoutId = row.ToInt("RecordID");
            var layoutName = row.ToString("LayoutName");

            // The layout name fills both Name and Description.
            var ci = new ClientInterface(layoutType, layoutId, layoutName, layoutName);

            result.Add(ci);
        });

        return result;
    }

    public void RunBatchInterface()
    {
    }
}
