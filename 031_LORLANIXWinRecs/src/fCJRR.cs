/*
 * Edits the CJRR (joint replacement registry) data of one module in a form of up to four joint
 * occurrences, two for the PdcApprJRR module type. Each joint has three components of seven parts
 * each. When the form is shown it builds a tree of every field occurrence and loads the first
 * joint into the entry controls. Each later joint switch writes the controls back to the module
 * (Keep) before rebuilding them (Build). Lookups raised by the entry controls run through
 * ShowFieldLookUpF2, which stores the value, refreshes the matching tree node and moves focus to
 * the next field. Home, Back and Next record a navigation choice and close the form, and closing
 * writes the current joint back once more.
 */
#region Using Directives

using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;

#endregion Using Directives

namespace LORLANIX.WinRecs
{
    public partial class fCJRR : Form
    {
        #region Constants

        /// <summary>
        /// Number of component slots per joint, matching the three Component tabs.
        /// </summary>
        private const int MAX_COMPONENTS = 3;
        /// <summary>
        /// Number of part slots per component. With MAX_COMPONENTS this gives 21 part occurrences
        /// per joint, numbered joint by joint, then component by component.
        /// </summary>
        private const int MAX_PART = 7;

        #endregion Constants

        #region Properties

        /// <summary>
        /// Fills the status bar at the form's bottom with details of the field being edited. It is
        /// created in the constructor, so the event handlers can use it from the start.
        /// </summary>
        private cFieldSmartStatusBarProcessor fieldStatusBar { get; set; }

        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        /// <summary>
        /// One-based index of the joint loaded into the entry controls. It is 0 until the first
        /// SelectJointOccurrence call, and KeepJointOccurrence writes nothing back while it is 0.
        /// </summary>
        private int JointOccurrence { get; set; }
        /// <summary>
        /// The choice made with Home, Back or Next, read by the caller after the form closes. If
        /// the form is closed any other way, it keeps whatever value it had, initially the enum's
        /// default.
        /// </summary>
        public eMultiReturnNavigation MultiReturnNavigation { get; private set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Only wires things up here. The tree and the first joint are built in the Shown handler,
        /// once the form and its settings are in place.
        /// </summary>
        public fCJRR(ICoreController coreController, IModule module)
        {
            // Must run first so that every control used by the subscriptions below already exists.
            InitializeComponent();
            this.CoreController = coreController;
            this.Module = module;
            JointOccurrence = 0;

            // Lets the form's KeyDown see F10 to F12 before the focused child control does, so the
            // shortcuts work from any field.
            this.KeyPreview = true;

            // Load restores screen settings, Shown builds the data view, and FormClosing saves
            // everything; the form relies on that order.
            this.Load += new System.EventHandler(this.fCJRR_Load);
            this.Shown += new System.EventHandler(this.fCJRR_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fCJRR_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fCJRR_KeyDown);

            // Tool Strip Clicks.
            this.tbDelete.Click += new SmartItemClickEventHandler(this.tbDelete_Click);
            this.tbHome.Click += new SmartItemClickEventHandler(this.tbHome_Click);
            this.tbBack.Click += new SmartItemClickEventHandler(this.tbBack_Click);
            this.tbNext.Click += new SmartItemClickEventHandler(this.tbNext_Click);

            // Tree View Clicks.
            treeView1.GotFocus += new System.EventHandler(NonStatusField_GotFocus);
            // Selecting a tree node switches joints if needed and then moves focus to the matching
            // entry field.
            treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);

            // Tab Control Clicks.
            tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // Focus on the tree, the tab control or a tab page clears the status bar, because none
            // of them is a data field.
            tabControl1.GotFocus += new System.EventHandler(NonStatusField_GotFocus);
            tabPage1.GotFocus += new System.EventHandler(NonStatusField_GotFocus);
            tabPage2.GotFocus += new System.EventHandler(NonStatusField_GotFocus);
            tabPage3.GotFocus += new System.EventHandler(NonStatusField_GotFocus);

            //Messages
            this.messageView1.MessageViewFieldSelected += new MessageViewFieldSelectEvent(this.messageView_FieldSelectedHandler);

            // Register the Auto Checker's execute look up event.
            this.cjrrCement1.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);
            // Every control with lookup fields sends its lookups to one handler, which finds the
            // next field and the control to update from the field key.
            this.cjrrComponent1.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);
            this.cjrrParts1.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);
            this.cjrrComponent2.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);
            this.cjrrParts2.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);
            this.cjrrComponent3.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);
            this.cjrrParts3.ExecuteLookUp += new ExecuteLookUpEvent(ShowFieldLookUpF2);

            // Refresh value.
            this.cjrrJointIdentifier1.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            // FieldChange only refreshes the status bar. FieldValueChange also rewrites the
            // changed field's tree node text and can move to the next field. The component
            // controls below subscribe only to FieldChange.
            this.cjrrJointIdentifier1.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(RefreshTreeView);
            this.cjrrSide1.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrSide1.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(RefreshTreeView);
            this.cjrrCement1.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrCement1.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(RefreshTreeView);

            this.cjrrComponent1.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrParts1.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrParts1.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(RefreshTreeView);

            this.cjrrComponent2.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrParts2.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrParts2.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(RefreshTreeView);

            this.cjrrComponent3.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrParts3.CJRRFieldChange += new CJRRFieldChangeEvent(RefreshStatusbar);
            this.cjrrParts3.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(RefreshTreeView);

            // Uses the string resources from the module's own core controller, not the
            // coreController argument.
            this.fieldStatusBar = new cFieldSmartStatusBarProcessor(module.CoreController.CoreControlDetail.StringResource, ssbFieldInformation);

            // The Cancel and PDF viewer tools are created by the designer but never shown on this
            // form.
            tbCancel.Visible = false;
            
            // Hide the PDF File Viewer.
            tbViewPDF.Visible = false;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Rebuilds the whole tree from the current module data. Node keys are a field key plus "_"
        /// plus the occurrence number, which is the same pattern RefreshTreeView searches for when
        /// a value changes.
        /// </summary>
        private void BuildTreeView()
        {
            // Joint occurrences shown: four by default and two for PdcApprJRR, so a PdcApprJRR
            // tree covers part occurrences 1 to 42 only.
            int maxOcc = 4;
            if (Module.ModuleElement.ModuleType == eModuleType.PdcApprJRR)
            {
                maxOcc = 2;
            }
            // Clearing first makes a second call replace the tree instead of adding a second copy
            // of it.
            treeView1.Nodes.Clear();

            for (int jOcc = 1; jOcc <= maxOcc; jOcc++)
            {
                // The joint node's field key is "cjrr". If no module field has that key, the node
                // shows only its header, and clicking it just switches joints.
                TreeNode jNode = CreateNode("cjrr" + jOcc.ToString(), "cjrr", jOcc, jOcc, 0, "CJRR Occurrence: " + jOcc.ToString());

                // The Joint Identifier node exists only for the CJRRH and CJRRK types, the same
                // check used when building, keeping and deleting the joint identifier control.
                if (Module.ModuleElement.ModuleType == eModuleType.CJRRH || Module.ModuleElement.ModuleType == eModuleType.CJRRK)
                {
                    jNode.Nodes.Add(CreateNode(cCJRR_Controller.GetJointFieldKey(Module.ModuleElement.ModuleType) + "_" + jOcc.ToString(), cCJRR_Controller.GetJointFieldKey(Module.ModuleElement.ModuleType), jOcc, jOcc, 0, "Joint Identifier: "));
                }
                // Joint-level fields use the joint number itself as their occurrence, so the Side
                // node of joint 3 has key "<side key>_3".
                jNode.Nodes.Add(CreateNode(cCJRR_Controller.GetSideFieldKey(Module.ModuleElement.ModuleType) + "_" + jOcc.ToString(), cCJRR_Controller.GetSideFieldKey(Module.ModuleElement.ModuleType), jOcc, jOcc, 0, "Side: "));

                jNode.Nodes.Add(CreateNode(cCJRR_Controller.GetCementFieldKey(Module.ModuleElement.ModuleType) + "_" + jOcc.ToString(), cCJRR_Controller.GetCementFieldKey(Module.ModuleElement.ModuleType), jOcc, jOcc, 0, "Cement: "));
                jNode.Nodes.Add(CreateNode(cCJRR_Controller.GetCementOtherFieldKey(Module.ModuleElement.ModuleType) + "_" + jOcc.ToString(), cCJRR_Controller.GetCementOtherFieldKey(Module.ModuleElement.ModuleType), jOcc, jOcc, 0, "Other: "));
                jNode.Nodes.Add(CreateNode(cCJRR_Controller.GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType) + "_" + jOcc.ToString(), cCJRR_Controller.GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType), jOcc, jOcc, 0, "Cement Product Number: "));
                jNode.Nodes.Add(CreateNode(cCJRR_Controller.GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType) + "_" + jOcc.ToString(), cCJRR_Controller.GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType), jOcc, jOcc, 0, "Cement Lot Number: "));

                // A grouping node with field key "comps" that holds the three component branches.
                TreeNode compsNode = CreateNode("comps" + jOcc.ToString(), "comps", jOcc, jOcc, 0, "Components");
                jNode.Nodes.Add(compsNode);

                // The field key depends on the component number. The occurrence is still the joint
                // number, and the seven manufacturer branches are added below it.
                TreeNode comp1Node = CreateNode(cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 1) + "_" + jOcc.ToString(), cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 1), jOcc, jOcc, 0, "Component 1: ");
                compsNode.Nodes.Add(comp1Node);
                AddNodeJointParts(comp1Node, jOcc, 1);

                TreeNode comp2Node = CreateNode(cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 2) + "_" + jOcc.ToString(), cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 2), jOcc, jOcc, 0, "Component 2: ");
                compsNode.Nodes.Add(comp2Node);
                AddNodeJointParts(comp2Node, jOcc, 2);

                TreeNode comp3Node = CreateNode(cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 3) + "_" + jOcc.ToString(), cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 3), jOcc, jOcc, 0, "Component 3 ");
                compsNode.Nodes.Add(comp3Node);
                AddNodeJointParts(comp3Node, jOcc, 3);

                // The joint node is added to the tree only after its whole subtree is built.
                treeView1.Nodes.Add(jNode);
            }
        }

        /// <summary>
        /// Adds MAX_PART manufacturer nodes under a component node, each with its Other, Product
        /// Number and Lot Number children, all using the part's global occurrence number.
        /// </summary>
        private void AddNodeJointParts(TreeNode node, int jointOcc, int compOcc)
        {
            // Compute Part Occurrence
            int partOcc = 0;

            for (int i = 1; i <= MAX_PART; i++)
            {
                // Example: joint 2, component 3, part 4 gives (1 * 21) + (2 * 7) + 4 = 39. Joint 1
                // uses 1 to 21, joint 2 uses 22 to 42, and so on up to 84.
                partOcc = ((jointOcc - 1) * (MAX_COMPONENTS * MAX_PART)) + ((compOcc - 1) * MAX_PART) + i;
                // The node's occurrence is the global part number. The display header uses the
                // local part number 1 to 7.
                TreeNode manuNode = CreateNode(cCJRR_Controller.GetManufacturerFieldKey(Module.ModuleElement.ModuleType) + "_" + partOcc.ToString(), cCJRR_Controller.GetManufacturerFieldKey(Module.ModuleElement.ModuleType), partOcc, jointOcc, i, "Manufacturer " + i.ToString() + ": ");

                node.Nodes.Add(manuNode);
                manuNode.Nodes.Add(CreateNode(cCJRR_Controller.GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType) + "_" + partOcc.ToString(), cCJRR_Controller.GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType), partOcc, jointOcc, i, "Other: "));
                manuNode.Nodes.Add(CreateNode(cCJRR_Controller.GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType) + "_" + partOcc.ToString(), cCJRR_Controller.GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType), partOcc, jointOcc, i, "Product Number: "));
                manuNode.Nodes.Add(CreateNode(cCJRR_Controller.GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType) + "_" + partOcc.ToString(), cCJRR_Controller.GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType), partOcc, jointOcc, i, "Lot Number: "));
            }
        }

        /// <summary>
        /// Reads the field element at the given occurrence only when the field key exists.
        /// Otherwise the node text is just the header.
        /// </summary>
        private TreeNode CreateNode(string key, string fieldKey, int occ, int jointOcc, int partOcc, string header)
        {
            IFieldElement fieldElement = null;
            if (Module.Fields.FieldExists(fieldKey))
            {
                fieldElement = Module.Fields[fieldKey].FieldElements[occ];
            }

            // The tag carries everything the click handler needs to switch joints and find the
            // field again: the key, the field key, the joint and the occurrence.
            cCJRRNodeTag tag = new cCJRRNodeTag(key, fieldKey, jointOcc, occ, header);
            return new TreeNode(header + GetNodeText(fieldElement)) { Tag = tag };
        }

        /// <summary>
        /// Depth-first search of the whole tree. It returns the first node whose tag key matches,
        /// or null when no node matches.
        /// </summary>
        private TreeNode GetNode(TreeNodeCollection nodeCollection, string key)
        {
            foreach (TreeNode node in nodeCollection)
            {
                if (node != null)
                {
                    // A node is checked before its children, so a matching parent is returned
                    // without searching below it.
                    if (node.Tag is cCJRRNodeTag && ((cCJRRNodeTag)node.Tag).NodeKey == key)
                    {
                        return node;
                    }

                    // Returns the child subtree's match only when there is one. Otherwise the loop
                    // goes on with the parent's next sibling.
                    TreeNode nodeFound = GetNode(node.Nodes, key);
                    if (nodeFound != null)
                    {
                        return nodeFound;
                    }
                }
            }
            return null;
        }

        private string GetNodeText(IFieldElement fieldElement)
        {
            // A missing field element gives empty text, so the node shows only its header.
            if(fieldElement == null)
            {
                return "";
            }
            string header = fieldElement[eFieldValueKey.System];
            if (fieldElement[eFieldValueKey.System].Length > 0)
            {
                header = header + " - " + fieldElement[eFieldValueKey.System];
            }
            return header;
        }

        /// <summary>
        /// Writes the values in the entry controls back to the module for the currently loaded
        /// joint. It does nothing while JointOccurrence is outside 1 to 4, including the initial 0.
        /// </summary>
        private void KeepJointOccurrence()
        {
            if (JointOccurrence >= 1 && JointOccurrence <= 4)
            {
                // The joint identifier control is written back only for the module types that show
                // it.
                if (Module.ModuleElement.ModuleType == eModuleType.CJRRH || Module.ModuleElement.ModuleType == eModuleType.CJRRK)
                {
                    this.cjrrJointIdentifier1.Keep();
                }
                this.cjrrSide1.Keep();
                this.cjrrCement1.Keep(Module, JointOccurrence);
                // Each parts control is given its component number so it writes back to that
                // component's part occurrences within the joint.
                this.cjrrParts1.Keep(Module, JointOccurrence, 1);
                this.cjrrParts2.Keep(Module, JointOccurrence, 2);
                this.cjrrParts3.Keep(Module, JointOccurrence, 3);
            }
        }

        /// <summary>
        /// Switches the entry controls to another joint. It also rebuilds the header label from
        /// that joint's intervention, location, status, joint type and intervention date fields.
        /// </summary>
        private void SelectJointOccurrence(int jointOccurrence)
        {
            // Must come before JointOccurrence changes, because KeepJointOccurrence writes back to
            // whichever joint is current. Reversing these lines would store the old joint's values
            // on the new one.
            KeepJointOccurrence();
            this.JointOccurrence = jointOccurrence;
            if (Module.ModuleElement.ModuleType == eModuleType.CJRRH || Module.ModuleElement.ModuleType == eModuleType.CJRRK)
            {
                this.cjrrJointIdentifier1.Build(Module, JointOccurrence);
            }
            this.cjrrSide1.Build(Module, JointOccurrence);

            // Every control is rebuilt for the new joint, so each one now shows and edits this
            // joint's occurrences.
            this.cjrrCement1.Build(CoreController, Module, jointOccurrence);

            this.cjrrComponent1.Build(CoreController, Module, jointOccurrence, 1);
            this.cjrrParts1.Build(CoreController, Module, jointOccurrence, 1);

            this.cjrrComponent2.Build(CoreController, Module, jointOccurrence, 2);
            this.cjrrParts2.Build(CoreController, Module, jointOccurrence, 2);

            this.cjrrComponent3.Build(CoreController, Module, jointOccurrence, 3);
            this.cjrrParts3.Build(CoreController, Module, jointOccurrence, 3);

            // Update joint description
            string selected = "CJRR Occurrence: " + jointOccurrence.ToString();

            // These reads index the fields directly and do not check FieldExists, unlike
            // CreateNode.
            selected = selected + "- [" + Module.Fields[cCJRR_Controller.GetIntervFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] + "]";
            // Location and status are added only when they are not empty. With an empty location,
            // for example, the label goes straight from "[interv]" to " [STAT: ...]" or to the
            // joint type.
            if (Module.Fields[cCJRR_Controller.GetLocationFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System].Length > 0)
            {
                selected = selected + " [LOC: " + Module.Fields[cCJRR_Controller.GetLocationFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] + "]";
            }
            if (Module.Fields[cCJRR_Controller.GetStatusFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System].Length > 0)
            {
                selected = selected + " [STAT: " + Module.Fields[cCJRR_Controller.GetStatusFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] + "]";
            }

            selected = selected + " - " + Module.Fields[cCJRR_Controller.GetJointTypeFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System];
            selected = selected + " - " + Module.Fields[cCJRR_Controller.GetIntervDateFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System];

            lblSelected.Text = selected;
        }

        /// <summary>
        /// After the user confirms, resets every field of the current joint in the module. Code
        /// fields are set to "0" and free-text fields to "". The entry controls are then cleared.
        /// </summary>
        private void DoDelete_Click()
        {
            if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you want to delete this occurrence?") == eMessageResponse.Yes)
            {
                if (Module.ModuleElement.ModuleType == eModuleType.CJRRH || Module.ModuleElement.ModuleType == eModuleType.CJRRK)
                {
                    // As in BuildTreeView, the joint identifier field is reset only for CJRRH and
                    // CJRRK.
                    Module.Fields[cCJRR_Controller.GetJointFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] = "0";
                }
                Module.Fields[cCJRR_Controller.GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] = "0";

                Module.Fields[cCJRR_Controller.GetCementFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] = "0";
                Module.Fields[cCJRR_Controller.GetCementOtherFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] = "";
                Module.Fields[cCJRR_Controller.GetCementProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] = "";
                Module.Fields[cCJRR_Controller.GetCementLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrence][eFieldValueKey.System] = "";

                // Each component code is reset together with its seven part slots, using the same
                // occurrence formula as the tree.
                Module.Fields[cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 1)].FieldElements[JointOccurrence][eFieldValueKey.System] = "0";
                DeleteJointParts(1);

                Module.Fields[cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 2)].FieldElements[JointOccurrence][eFieldValueKey.System] = "0";
                DeleteJointParts(2);

                Module.Fields[cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, 3)].FieldElements[JointOccurrence][eFieldValueKey.System] = "0";
                DeleteJointParts(3);

                // Clears the controls after the module data, so they match the reset values.
                this.cjrrJointIdentifier1.Clear();
                this.cjrrSide1.Clear();
                this.cjrrCement1.Clear();

                this.cjrrComponent1.Clear();
                this.cjrrParts1.Clear();

                this.cjrrComponent2.Clear();
                this.cjrrParts2.Clear();

                this.cjrrComponent3.Clear();
                this.cjrrParts3.Clear();

                // Returns to the first component tab and scrolls its parts to the top.
                tabControl1.SelectedIndex = 0;
                this.cjrrParts1.AutoScrollPosition = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// Resets the manufacturer code and the text fields of the seven parts of one component in
        /// the current joint. With JointOccurrence 1 and compOcc 2, it touches occurrences 8 to 14.
        /// </summary>
        private void DeleteJointParts(int compOcc)
        {
            int partOcc;
            for (int i = 1; i <= MAX_PART; i++)
            {
                partOcc = ((JointOccurrence - 1) * (MAX_COMPONENTS * MAX_PART)) + ((compOcc - 1) * MAX_PART) + i;
                Module.Fields[cCJRR_Controller.GetManufacturerFieldKey(Module.ModuleElement.ModuleType)].FieldElements[partOcc][eFieldValueKey.System] = "0";
                Module.Fields[cCJRR_Controller.GetManufacturerOtherFieldKey(Module.ModuleElement.ModuleType)].FieldElements[partOcc][eFieldValueKey.System] = "";
                Module.Fields[cCJRR_Controller.GetManuProductNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[partOcc][eFieldValueKey.System] = "";
                Module.Fields[cCJRR_Controller.GetManuLotNumberFieldKey(Module.ModuleElement.ModuleType)].FieldElements[partOcc][eFieldValueKey.System] = "";
            }
        }

        /// <summary>
        /// Closing raises FormClosing, which writes the current joint back before the caller reads
        /// MultiReturnNavigation.
        /// </summary>
        private void DoHome_Click()
        {
            MultiReturnNavigation = eMultiReturnNavigation.Home;
            this.Close();
        }

        private void DoBack_Click()
        {
            MultiReturnNavigation = eMultiReturnNavigation.Back;
            this.Close();
        }

        private void DoNext_Click()
        {
            MultiReturnNavigation = eMultiReturnNavigation.Next;
            this.Close();
        }

        /// <summary>
        /// Refreshes the status bar for the field and then moves focus to the control that edits
        /// it, switching tabs when the field is on a component tab. Keys not listed in the switch
        /// only refresh the status bar.
        /// </summary>
        private void Navigate(IFieldElement fieldElement)
        {
            // A null field means go to the first joint's cement field. Shown uses this to put
            // focus on the first entry field.
            if(fieldElement == null)
            {
                fieldElement = this.Module.Fields[cCJRR_Controller.GetCementFieldKey(Module.ModuleElement.ModuleType)].FieldElements[1];
            }

            // Update the toolbar style
            fieldStatusBar.Refresh(fieldElement);

            // Each group of three keys below is the same field under different keys, and each
            // group is sent to the same control.
            switch (fieldElement.FieldDetail.FieldKey)
            {
                case "FK12906":
                case "FK22906":
                case "FK32906":
                case "FK12907":
                case "FK22907":
                case "FK32907":
                case "FK12908":
                case "FK22908":
                case "FK32908":
                case "FK12909":
                case "FK22909":
                case "FK32909":
                    cjrrCement1.Select();
                    cjrrCement1.Focus();
                    cjrrCement1.Navigate(fieldElement.FieldDetail.FieldKey);
                    break;

                // A component code field selects its tab, with tab index = component number - 1,
                // and focuses that component control.
                case "FK12910":
                case "FK22910":
                case "FK32910":
                    tabControl1.SelectedIndex = 0;
                    cjrrComponent1.Select();
                    cjrrComponent1.Focus();
                    break;

                case "FK12911":
                case "FK22911":
                case "FK32911":
                    tabControl1.SelectedIndex = 1;
                    cjrrComponent2.Select();
                    cjrrComponent2.Focus();
                    break;

                case "FK12912":
                case "FK22912":
                case "FK32912":
                    tabControl1.SelectedIndex = 2;
                    cjrrComponent3.Select();
                    cjrrComponent3.Focus();
                    break;

                // Part fields share four keys for every component. The component is found from the
                // occurrence number below.
                case "FK12958":
                case "FK22958":
                case "FK32958":
                case "FK12959":
                case "FK22959":
                case "FK32959":
                case "FK12960":
                case "FK22960":
                case "FK32960":
                case "FK12961":
                case "FK22961":
                case "FK32961":
                    // Component 1 occurrences are 1 to 7, 22 to 28, 43 to 49 and 64 to 70, one
                    // range per joint. Component 2 ranges start 7 higher and component 3 ranges 14
                    // higher. An occurrence outside 1 to 84 matches no branch, so focus is left
                    // where it is.
                    if ((fieldElement.OccurrenceNumber >= ((((1 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((1 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + MAX_PART)) ||
                        (fieldElement.OccurrenceNumber >= ((((2 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((2 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + MAX_PART)) ||
                        (fieldElement.OccurrenceNumber >= ((((3 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((3 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + MAX_PART)) ||
                        (fieldElement.OccurrenceNumber >= ((((4 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((4 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((1 - 1) * MAX_PART)) + MAX_PART)))
                    {
                        tabControl1.SelectedIndex = 0;
                        this.cjrrParts1.Select();
                        this.cjrrParts1.Focus();
                        cjrrParts1.Navigate(fieldElement.FieldDetail.FieldKey, fieldElement.OccurrenceNumber);
                    }
                    else if ((fieldElement.OccurrenceNumber >= ((((1 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((1 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + MAX_PART)) ||
                            (fieldElement.OccurrenceNumber >= ((((2 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((2 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + MAX_PART)) ||
                            (fieldElement.OccurrenceNumber >= ((((3 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((3 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + MAX_PART)) ||
                            (fieldElement.OccurrenceNumber >= ((((4 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((4 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((2 - 1) * MAX_PART)) + MAX_PART)))
                    {
                        tabControl1.SelectedIndex = 1;
                        this.cjrrParts2.Select();
                        this.cjrrParts2.Focus();
                        cjrrParts2.Navigate(fieldElement.FieldDetail.FieldKey, fieldElement.OccurrenceNumber);
                    }
                    else if ((fieldElement.OccurrenceNumber >= ((((1 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((1 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + MAX_PART)) ||
                            (fieldElement.OccurrenceNumber >= ((((2 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((2 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + MAX_PART)) ||
                            (fieldElement.OccurrenceNumber >= ((((3 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((3 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + MAX_PART)) ||
                            (fieldElement.OccurrenceNumber >= ((((4 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + 1) && fieldElement.OccurrenceNumber <= ((((4 - 1) * (MAX_COMPONENTS * MAX_PART)) + ((3 - 1) * MAX_PART)) + MAX_PART)))
                    {
                        tabControl1.SelectedIndex = 2;
                        this.cjrrParts3.Select();
                        this.cjrrParts3.Focus();
                        cjrrParts3.Navigate(fieldElement.FieldDetail.FieldKey, fieldElement.OccurrenceNumber);
                    }
                    break;
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Restores the saved screen settings for the user, passing 80 and 80 to the setup routine,
        /// and refreshes the occurrence header count before the form appears.
        /// </summary>
        private void fCJRR_Load(System.Object sender, System.EventArgs e)
        {
            // Screen settings initialization.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 80, 80);

            // Sets the same caption the designer set, so it holds even if the settings setup
            // changes the caption.
            this.Text = "Canadian Joint Replacement Registry (CJRR)";
            // Set the occurrence count.
            cSetCJRR_OccurrenceHeaderCount.Execute(Module);
        }

        /// <summary>
        /// Builds the tree, loads joint 1 and focuses the first entry field. This work is done
        /// here, after the form is visible, rather than in the constructor.
        /// </summary>
        private void fCJRR_Shown(System.Object sender, System.EventArgs e)
        {
            this.cjrrParts1.AutoScroll = true;
            // Hide joint type if pdc appr
            if (Module.ModuleElement.ModuleType == eModuleType.PdcApprJRR)
            {
                // PdcApprJRR has no joint identifier, so its control is hidden, in line with the
                // tree, which has no Joint Identifier node for that type.
                this.cjrrJointIdentifier1.Visible = false;
            }

            BuildTreeView();
            // JointOccurrence is still 0 here, so this call writes nothing back and only loads
            // joint 1.
            SelectJointOccurrence(1);

            // Scrolls the first parts control to the top after it has been filled.
            this.cjrrParts1.AutoScrollPosition = new System.Drawing.Point(0, 0);

            Navigate(null);
        }
        /// <summary>
        /// Saves screen settings and writes the current joint back to the module. It then recounts
        /// the occurrence headers so they include edits made on this form.
        /// </summary>
        private void fCJRR_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Screen settings update.
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            KeepJointOccurrence();
            cSetCJRR_OccurrenceHeaderCount.Execute(Module);
        }

        /// <summary>
        /// F10, F11 and F12 mirror the Home, Back and Next tools. Marking the key handled stops it
        /// from also reaching the focused control.
        /// </summary>
        private void fCJRR_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F10:
                    e.Handled = true;
                    DoHome_Click();
                    break;

                case Keys.F11:
                    e.Handled = true;
                    DoBack_Click();
                    break;

                case Keys.F12:
                    e.Handled = true;
                    DoNext_Click();
                    break;

            }
        }

        private void tbDelete_Click(object sender, SmartItemClickEventArgs e)
        {
            DoDelete_Click();
        }

        private void tbHome_Click(object sender, SmartItemClickEventArgs e)
        {
            DoHome_Click();
        }

        private void tbBack_Click(object sender, SmartItemClickEventArgs e)
        {
            DoBack_Click();
        }

        private void tbNext_Click(object sender, SmartItemClickEventArgs e)
        {
            DoNext_Click();
        }

        /// <summary>
        /// Loads the clicked node's joint if it is not the current one, then moves focus to the
        /// node's field.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            cCJRRNodeTag tag = null;

            if (e.Node != null)
            {
                if (e.Node.Tag is cCJRRNodeTag)
                {
                    tag = (cCJRRNodeTag)e.Node.Tag;
                }
            }

            // Nodes without a cCJRRNodeTag are ignored.
            if (tag == null)
            {
                return;
            }

            try
            {
                // Switching joints writes the old joint back first. It is skipped when the node
                // belongs to the joint already loaded.
                if (tag.JointOccurrence != JointOccurrence)
                {
                    SelectJointOccurrence(tag.JointOccurrence);
                }
                // Grouping nodes whose field key is not a module field only switch joints and do
                // not move focus.
                if (Module.Fields.FieldExists(tag.FieldKey))
                {
                    // Put Navigate call in a delay so the click will be processed first.
                    // This is to avoid conflict that the click's focus canceled the .Focus call in Navigate
                    string fKey = tag.FieldKey;
                    int fOcc = tag.FileOccurrence;
                    int jOcc = tag.JointOccurrence;

                    // A short-lived WinForms timer runs Navigate on the UI thread after the mouse
                    // click has finished setting its own focus. The key and occurrences are copied
                    // into locals, so the lambda does not hold on to the tag.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    timer.Interval = 10;
                    timer.Tick += (s, ev) =>
                    {
                        // Stopped on its first tick, so Navigate runs once per click.
                        timer.Stop();
                        IFieldElement clickedField = null;
                        // A positive FileOccurrence selects that element. Otherwise the tag's
                        // JointOccurrence is used as the occurrence.
                        if (fOcc > 0)
                        {
                            clickedField = Module.Fields[fKey].FieldElements[fOcc];
                        }
                        else
                        {
                            clickedField = Module.Fields[fKey].FieldElements[jOcc];
                        }

                        if (clickedField != null)
                        {
                            Navigate(clickedField);
                        }
                    };
                    timer.Start();
                }
            }
            catch { }

        }

        /// <summary>
        /// Turns on AutoScroll for the parts control on a tab the first time that tab is shown. The
        /// first tab's control is switched on in Shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (!this.cjrrParts1.AutoScroll)
                    {
                        this.cjrrParts1.AutoScroll = true;
                    }
                    break;

                case 1:
                    if (!this.cjrrParts2.AutoScroll)
                    {
                        this.cjrrParts2.AutoScroll = true;
                    }
                    break;

                case 2:
                    if (!this.cjrrParts3.AutoScroll)
                    {
                        this.cjrrParts3.AutoScroll = true;
                    }
                    break;
            }
        }

        private void messageView_FieldSelectedHandler(IMessage message, IMessageField messageField)
        {
        }
        /// <summary>
        /// Handles a lookup raised by an entry control. Depending on f2 and the typed criteria, it
        /// moves on, clears the field, or runs a lookup and stores the result. Nothing happens for
        /// a missing or disabled field.
        /// </summary>
        private void ShowFieldLookUpF2(FieldInputBox fieldInputBox, IField field, IFieldElement fieldElement, bool f2, string criteria)
        {
            if (field == null || fieldElement == null)
            {
                return;
            }

            if (fieldElement.FieldEnabled == eFieldEnabled.Disable)
            {
                return;
            }

            // Removes any earlier not-found highlight before the outcome of this lookup is known.
            fieldInputBox.BackColor = System.Drawing.SystemColors.Window;

            string fieldHeader = field.FieldDetail.UserHeader;
            string newValue = "";

            // The unchanged-value test comes before the empty test. So if the stored value is ""
            // and Enter is pressed on an empty box, focus moves on and the field is not set to
            // "0". Passing the selected tab index + 1 tells NextField which component is being
            // edited.
            if (f2 == false && criteria == fieldElement[eFieldValueKey.System])
            {
                // Go to next field when value is not changed.
                Navigate(cFieldWorkSheetNavigateCJRR.NextField(Module.ModuleElement.ModuleType, Module.Fields, fieldElement, tabControl1.SelectedIndex + 1));
            }
            else if (f2 == false && criteria.Length == 0)
            {
                // Clear Value when Delete key is pressed.
                fieldElement[eFieldValueKey.System] = "0";
                // Passing true also moves focus to the next field after the node text is updated.
                RefreshTreeView(fieldElement, true);
                UpdateLookUpDescription(fieldElement);
            }
            else
            {
                // Runs the lookup with the typed criteria. The result is "-1" when nothing was
                // selected, "0" when no match was found, and otherwise the new code.
                newValue = cShowLookUp.Execute(this.CoreController.CoreControlDetail, field, fieldElement, fieldHeader, criteria, f2);

                // For "-1" the field value is not changed, and the input box is highlighted in
                // LightSalmon.
                if (newValue == "-1")
                {
                    fieldInputBox.BackColor = System.Drawing.Color.LightSalmon;
                }
                else
                {
                    // Any other value except "0" is stored, and then the node, focus and
                    // description are refreshed, as in the clear branch.
                    if (newValue != "0")
                    {
                        // Put the new value into field.
                        fieldElement[eFieldValueKey.System] = newValue;
                        if (fieldInputBox != null)
                        {
                            fieldInputBox.ResetValue();
                        }
                        RefreshTreeView(fieldElement, true);
                        UpdateLookUpDescription(fieldElement);
                    }
                    else
                    {
                        // Clear everything since no value was found in lookup for the input value.
                        fieldElement.ResetValue();
                        // For "0" both the module value and the typed text are reset, so the box
                        // does not show an input that has no lookup match.
                        if (fieldInputBox != null)
                        {
                            fieldInputBox.ResetValue();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared focus handler for the tree, the tab control and the tab pages. It empties the
        /// status bar.
        /// </summary>
        private void NonStatusField_GotFocus(object sender, EventArgs e)
        {
            fieldStatusBar.Clear();
        }

        private void RefreshStatusbar(IFieldElement fieldElement)
        {
            fieldStatusBar.Refresh(fieldElement);
        }

        /// <summary>
        /// Rewrites the tree node for a changed field element and, if asked, moves focus to the
        /// next field. If no node has a matching key, as for joint nodes beyond the PdcApprJRR
        /// limit, only the navigation step runs.
        /// </summary>
        private void RefreshTreeView(IFieldElement fieldElement, bool navigate)
        {
            // Builds the same key CreateNode gave the node. For part fields the element's
            // OccurrenceNumber is the global part number, for example 39 for joint 2, component 3,
            // part 4.
            TreeNode fieldNode = GetNode(treeView1.Nodes, fieldElement.FieldDetail.FieldKey + "_" + fieldElement.OccurrenceNumber.ToString());

            if (fieldNode != null)
            {
                if (fieldNode.Tag is cCJRRNodeTag)
                {
                    fieldNode.Text = ((cCJRRNodeTag)fieldNode.Tag).Header + GetNodeText(fieldElement);
                }
            }
            
            // Uses the selected tab index + 1 as the component number, the same as the
            // unchanged-value branch of ShowFieldLookUpF2.
            if(navigate)
            {
                Navigate(cFieldWorkSheetNavigateCJRR.NextField(Module.ModuleElement.ModuleType, Module.Fields, fieldElement, tabControl1.SelectedIndex + 1));
            }
        }

        /// <summary>
        /// Sends a changed lookup field to the control that shows its description. The control is
        /// chosen by field key, and for manufacturers by component.
        /// </summary>
        private void UpdateLookUpDescription(IFieldElement fieldElement)
        {
            switch (fieldElement.FieldDetail.FieldKey)
            {
                case "FK12906":
                case "FK22906":
                case "FK32906":
                    this.cjrrCement1.UpdateLookUpDescription(fieldElement);
                    break;

                case "FK12910":
                case "FK22910":
                case "FK32910":
                    this.cjrrComponent1.UpdateLookUpDescription(fieldElement);
                    break;
                case "FK12911":
                case "FK22911":
                case "FK32911":
                    this.cjrrComponent2.UpdateLookUpDescription(fieldElement);
                    break;
                case "FK12912":
                case "FK22912":
                case "FK32912":
                    this.cjrrComponent3.UpdateLookUpDescription(fieldElement);
                    break;

                case "FK12958":
                case "FK22958":
                case "FK32958":
                    // The part and component numbers are read from two other module fields at the
                    // same occurrence, not worked out from the occurrence formula. Unparsable
                    // values come back from ParseInteger as an integer that no branch below may
                    // match.
                    int partIndex = cCommonMethods.ParseInteger(Module.Fields[cCJRR_Controller.GetPartOccurrencePartFieldKey(Module.ModuleElement.ModuleType)].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System]);
                    int compIndex = cCommonMethods.ParseInteger(Module.Fields[cCJRR_Controller.GetPartOccurrenceComponentFieldKey(Module.ModuleElement.ModuleType)].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System]);
                    // A component index outside 1 to 3 leaves every description unchanged.
                    if (compIndex == 1)
                    {
                        this.cjrrParts1.UpdateLookUpDescription(fieldElement, partIndex);
                    }
                    else if (compIndex == 2)
                    {
                        this.cjrrParts2.UpdateLookUpDescription(fieldElement, partIndex);
                    }
                    else if (compIndex == 3)
                    {
                        this.cjrrParts3.UpdateLookUpDescription(fieldElement, partIndex);
                    }

                    break;
            }
        }
        #endregion Events
    }
}
