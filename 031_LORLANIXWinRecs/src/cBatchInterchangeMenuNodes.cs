/*
 * Builds the "Batch In" and "Batch Out" tree-node menus from the client interface configurations
 * linked to the current user's profile links. TypeItems fetches those configurations through a
 * plugin created from the data-access object, and returns an empty list when there are none. Each
 * builder creates a detached header node, attaches one child per matching interface, and hands
 * back the header only if it gained children. A private IClientInterface implementation supplies
 * one fixed child that stands in for every auto-batch interface.
 */
namespace LORLANIX.WinRecs
{
    using System.Collections.Generic;
    using System.Linq;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.ClientInterfaces.Plugin;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.TreeView;

    // used for supplementary menu items in the Menus > Batch Interchange menu

    internal class cBatchInterchangeMenuNodes
    {
        private readonly ICoreController _coreController;
        private readonly IClientInterfacePlugin _interfacesPlugin;

        public cBatchInterchangeMenuNodes(ICoreController coreController, IDataAccess db)
        {
            _coreController = coreController;
            _interfacesPlugin = new ClientInterfacePlugin(db);
        }

        public List<SmartItem> TypeItems()
        {
            var rtn = new List<SmartItem>();

            // get a list of the users interface configurations
            var links = _coreController.CoreControlDetail.User.UserHospitalProfileLinks;
            var interfaces = _interfacesPlugin.GetClientInterfaces(links);

            // if no interface configuration exists, no need to build the menus
            if (interfaces.Count() == 0)
            {
                return rtn;
            }

            // Either builder returns null when its header got no children, and that null is still
            // added, so once any interface exists the list always holds exactly two entries.
            rtn.Add(this.BuildInterchangeNodeBI(interfaces));
            rtn.Add(this.BuildInterchangeNodeBO(interfaces));

            return rtn;
        }

        private bool HasAutoVisitBI(IEnumerable<IClientInterface> clientInterfaces)
        {
            return clientInterfaces.Any(i => i.IsAutoBatch);
        }

        /// <summary>
        /// Builds the auto menu item for list of interfaces passed in, this builds top node and children
        /// </summary>
        /// <param name="clientInterfaces">List of interfaces</param>
        /// <returns>Top node with children</returns>
        private  SmartItem BuildInterchangeNodeBI(IEnumerable<IClientInterface> clientInterfaces)
        {
            var parent = this.AddHeaderNode("Batch In");

            // Every auto-batch interface collapses into the single fixed "Standard Batch In"
            // child, checked without looking at IsBatchIn.
            if (this.HasAutoVisitBI(clientInterfaces))
            {
                this.AddNode(parent, NodeClientInterface.AutoBatchNode());
            }

            // Example: A (batch in, auto), B (batch in) and C (batch out) give Batch In the
            // standard child followed by B, and Batch Out only C.
            foreach (var clientInterface in clientInterfaces.Where(i => i.IsBatchIn).Where(i => !i.IsAutoBatch))
            {
                this.AddNode(parent, clientInterface);
            }

            return parent.Items.Count > 0 ? parent : null;
        }

        private SmartItem BuildInterchangeNodeBO(IEnumerable<IClientInterface> clientInterfaces)
        {
            var parent = this.AddHeaderNode("Batch Out");

            // Batch Out is ordered by Id and, unlike Batch In, keeps auto-batch interfaces.
            foreach (var clientInterface in clientInterfaces.Where(i => i.IsBatchOut).OrderBy(i => i.Id).ToList())
            {
                this.AddNode(parent, clientInterface);
            }
            return parent.Items.Count > 0 ? parent : null;
        }

        private SmartItem AddNode(SmartItem parent, IClientInterface clientInterface)
        {
            // The numeric Id becomes the node name while the interface object itself rides along
            // as the Tag.
            var name = clientInterface.Id.ToString();
            var label = clientInterface.Name;

            var menuitem = AddNode(parent, label, name, clientInterface);
            return menuitem;
        }

        private SmartItem AddHeaderNode(string name)
        {
            // A null parent leaves the header unattached, and its name doubles as its display
            // text.
            var menuitem = AddNode(null, name, name, null);
            return menuitem;
        }

        private SmartItem AddNode(SmartItem parent, string text, string name, object tag)
        {
            var item = new Node(text)
            {
                Name = name,
                Tag = tag
            };

            // The null-conditional is what lets header nodes be created without a parent.
            parent?.Items.Add(item);

            return item;
        }
        /// <summary>
        /// Setters are private, so instances only get values through AutoBatchNode; IsHL7 and
        /// IsBatchOut stay false.
        /// </summary>
        private class NodeClientInterface: IClientInterface
        {
            // used to create a clientinterface to allow plugin to create a static menu item
            public static  IClientInterface AutoBatchNode()
            {
                // Id 0 and the fixed layout type distinguish this synthetic entry from real
                // configurations.
                var rtn = new NodeClientInterface()
                {
                    IsBatchIn = true,
                    IsAutoBatch = true,
                    Id = 0,
                    Name = "Standard Batch In",
                    Description = "Standard Batch In",
                    LayoutType = "FixedAutoVisitBI"
                };
                return rtn;
            }

            public string LayoutType { get; private set; }

            public bool IsHL7 { get; private set; }

            public bool IsBatchIn { get; private set; }

            public bool IsBatchOut { get; private set; }

            public bool IsAutoBatch { get; private set; }

            public int Id { get; private set; }

            public string Name { get; private set; }

            public string Description { get; private set; }
        }

    }
}
