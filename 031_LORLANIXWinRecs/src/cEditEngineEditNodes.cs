/*
 * Builds the SmartUI tree for one edit-engine record. Loading fetches the edit's rules and
 * recurses through rule IDs to nest field and logical expressions; a new record gets a single
 * placeholder node instead. Each node's Tag holds a cEditEngineComponent naming the work area and
 * record it opens, and its image index is the rule type that produced it.
 */
using LORLANIX.WinRecs;
using System.Collections.Generic;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal class cEditEngineEditNodes : IMaintenanceMenuNodes
    {
        public cEditEngineEditNodes(long recordID)
        {
            this.RecordID = recordID;
        }

        private long RecordID { get; set; }

        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            return new List<SmartItem>
            {
                LoadNodes(null, 0, RecordID)
            };
        }

        public List<SmartItem> NewMaintenanceMenuItems()
        {
            return new List<SmartItem>
            {
                NewNodes(RecordID)
            };
        }

        /// <summary>
        /// Rule type 0 or -1 fetches edit expressions, 1 fetches field and 2 fetches logical
        /// expressions; any other type leaves ds null and yields no node. Each row whose RuleID is
        /// above zero recurses to attach a child under this node, and the node's caption comes from
        /// the first row's EditName.
        /// </summary>
        private SmartItem LoadNodes(SmartItem parent, int ruleType, long recordID)
        {
            DataSet ds = null;
            eMaintenanceWorkAreaType workAreaType = eMaintenanceWorkAreaType.EditEngineEdit;
            switch (ruleType)
            {
                case -1:
                    case 0: ds = cFetchEditExpressions.Execute(recordID); break;
                    case 1: ds = cFetchFieldExpression.Execute(recordID);
                    workAreaType = eMaintenanceWorkAreaType.EditEngineField;
                    break;
                case 2: ds = cFetchLogicalExpressions.Execute(recordID);
                    workAreaType = eMaintenanceWorkAreaType.EditEngineLogical;
                    break;
            }

            // Returning null here also means a recursive call adds no child, because
            // CreateSmartItem is never reached.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return null;

            cEditEngineComponent component = new(workAreaType, recordID);
         
            SmartItem node = CreateSmartItem(parent, "", ds.Tables[0].Rows[0]["EditName"].ToString(), ruleType, component);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                int type = cCommonMethods.ParseInteger(row["RuleType"].ToString());
                long id = cCommonMethods.ParseLong(row["RuleID"].ToString());
                if (id > 0)
                {
                    LoadNodes(node, type, id);
                }
            }
            return node;
        }

        private SmartItem NewNodes(long recordID)
        {
            
            return  CreateSmartItem(null, "", $"New Edit", 
                0, new cEditEngineComponent(eMaintenanceWorkAreaType.EditEngineEdit, recordID));
        }

        public static SmartItem CreateSmartItem(SmartItem parent, string name, string text, int imageIndex, cEditEngineComponent nodeType)
        {
            SmartItem item = new Node(text);
            item.Key = name;
            item.ImageIndex = imageIndex;
            item.Tag = nodeType;

            // Build the hierarchy structrue of the menu if required
            if (parent != null)
                parent.Items.Add(item);

            return item;
        }
    }
}
