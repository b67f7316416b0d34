/*
 * Shows a tree of maintenance menu items and turns a click or the Enter key into selection events.
 * Build calls Clear, which empties the tree and resets the remembered selection to None, and then
 * fills the tree. Each item's Tag decides what acting on it does. An eMaintenanceWorkAreaType tag
 * raises MaintenanceWorkAreaSelect with the old and new type, a cMaintenanceWorkAreaTypeAttributes
 * tag raises MaintenanceWorkAreaValuesSelect, and any other Node only toggles its expansion.
 * SelectedNodeType is the shared state that makes choosing the same type twice do nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
  public class  MaintenanceTreeView : UserControl
  {
    private IContainer components;
    private SmartTreeView smartTreeView1;
    private ImageList imglFolders16;

    /// <summary>
    /// Raised with the previously selected type and the newly chosen one; the previous value is
    /// None on the first choice after Build or Clear.
    /// </summary>
    public event MaintenanceWorkAreaSelectEvent MaintenanceWorkAreaSelect;
    public event MaintenanceWorkAreaValuesSelectEvent MaintenanceWorkAreaValuesSelect;

    public MaintenanceTreeView( )
    {
      InitializeComponent();
      SelectedNodeType = eMaintenanceWorkAreaType.None;

      smartTreeView1.ItemClick += smartTreeView1_ItemClick;
      smartTreeView1.KeyDown   += smartTreeView1_KeyDown;
    }

    private eMaintenanceWorkAreaType SelectedNodeType { get; set; }

    /// <summary>
    /// Null entries in menuItems are skipped, but a null list throws when the foreach enumerates
    /// it; any earlier tree and selection are discarded by Clear first.
    /// </summary>
    public void Build( List<SmartItem> menuItems )
    {
      Clear();

      smartTreeView1.ItemsImageList = imglFolders16;

      foreach (SmartItem smartItem in menuItems)
      {
        if (smartItem != null)
        {
          smartTreeView1.Items.Add(smartItem);
        }
      }
    }

    public void Clear()
    {
      SelectedNodeType = eMaintenanceWorkAreaType.None;
       
      smartTreeView1.Items.Clear();
    }

    /// <summary>
    /// Finds the first typed node depth-first, checking a parent before its children, and raises
    /// MaintenanceWorkAreaSelect for it unless that type is already selected; nothing happens if no
    /// node carries a type.
    /// </summary>
    public void SelectDefault()
    {
      Node defaultNode = GetDefaultNode(smartTreeView1.Items);

      if (defaultNode != null)
      {
        SelectChildItemType(defaultNode);
      }
    }

    /// <summary>
    /// Searches only the top-level items, and updates SelectedNodeType without raising any event,
    /// so a later click or SelectDefault on that same type stays silent.
    /// </summary>
    public void SelectNode(eMaintenanceWorkAreaType maintenanceWorkAreaType)
    {
      Node node = GetNode(smartTreeView1.Items, maintenanceWorkAreaType);

      if (node == null)
        return;

      smartTreeView1.SelectedItem = node;
      this.SelectedNodeType = (eMaintenanceWorkAreaType)node.Tag;
    }

    /// <summary>
    /// Sizes below 8 are raised to 8, so 6 becomes 8 while 12 is kept; the current font family and
    /// style are reused.
    /// </summary>
    public void SetFontSize(int font)
    {
      if (font < 8)
      {
        font = 8;
      }

      this.smartTreeView1.Font = new System.Drawing.Font(this.smartTreeView1.Font.FontFamily, font, this.smartTreeView1.Font.Style);
    }

    private Node GetDefaultNode(SmartItemCollection itemCollection)
    {
      foreach (Node node in itemCollection)
      {
        // Check if current node has type;
        if (CheckItemHasType(node))
        {
          return node;
        }

        // Check child node
        Node childNode = GetDefaultNode(node.Items);

        if (childNode != null)
        {
          return childNode;
        }
      }

      return null;
    }

    private Node GetNode(SmartItemCollection itemCollection, eMaintenanceWorkAreaType maintenanceWorkAreaType)
    {
      foreach (Node node in itemCollection)
      {
        if (CheckItemHasType(node) && (eMaintenanceWorkAreaType)node.Tag == maintenanceWorkAreaType)
        {
          return node;
        }
      }

      return null;
    }

    private Node GetNextNode( SmartItemCollection itemCollection )
    {
      return null;
    }

    private void SelectChildItemType(SmartItem item)
    {
      // A tag that is None or not the enum fails CheckItemHasType, and re-choosing the current
      // type returns before the selection or the event changes.
      if (!CheckItemHasType(item) || (eMaintenanceWorkAreaType)item.Tag == SelectedNodeType)
      {
        return;
      }

      this.smartTreeView1.SelectedItem = item;

      // The old type is captured before it is overwritten so the event can report both, for
      // example None followed by the chosen type on the first selection.
      eMaintenanceWorkAreaType currentWorkAreaType = SelectedNodeType;
      SelectedNodeType = (eMaintenanceWorkAreaType)item.Tag;

      OnMaintenanceWorkAreaSelect(currentWorkAreaType, (eMaintenanceWorkAreaType)item.Tag);
    }

    private void SelectChildItemObject(SmartItem item)
    {
      if (!CheckItemHasObject(item))
      {
        return;
      }

      this.smartTreeView1.SelectedItem = item;

      OnMaintenanceWorkAreaValuesSelect((cMaintenanceWorkAreaTypeAttributes)item.Tag);
    }

    /// <summary>
    /// True only when Tag is an eMaintenanceWorkAreaType other than None.
    /// </summary>
    private bool CheckItemHasType(SmartItem item)
    {
      if (item == null ||
          !(item.Tag is eMaintenanceWorkAreaType)||
          (eMaintenanceWorkAreaType)item.Tag == eMaintenanceWorkAreaType.None)
      {
        return false;
      }

      return true;
    }

    private bool CheckItemHasObject(SmartItem item)
    {
      if (item == null ||
         !(item.Tag is cMaintenanceWorkAreaTypeAttributes))
      {
        return false;
      }

      return true;
    }

    private void OnMaintenanceWorkAreaSelect(eMaintenanceWorkAreaType currentWorkAreaType, eMaintenanceWorkAreaType selectWorkAreaType)
    {
      if (MaintenanceWorkAreaSelect != null)
      {
        MaintenanceWorkAreaSelect(currentWorkAreaType, selectWorkAreaType);
      }
    }

    private void OnMaintenanceWorkAreaValuesSelect(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
    {
      if (MaintenanceWorkAreaValuesSelect != null)
      {
        MaintenanceWorkAreaValuesSelect(maintenanceWorkAreaTypeAttributes);
      }
    }

    /// <summary>
    /// An attributes tag is checked before a type tag, and items that are not Node are ignored.
    /// </summary>
    private void CheckItemBehaviour(SmartItem item)
    {
      if (item == null ||
         !(item is Node))
      {
        return;
      }

      if (CheckItemHasObject(item))
      {
        SelectChildItemObject(item);
      }
      else if (CheckItemHasType(item))
      {
        SelectChildItemType(item);
      }
      else
      {
        ((Node)item).Expanded = !((Node)item).Expanded;
      }
    }

    private void smartTreeView1_ItemClick(object sender, SmartItemClickEventArgs e)
    {
      CheckItemBehaviour(e.Item);
    }

    private void smartTreeView1_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter acts on the current selection the way a click does; marking the key handled and
      // suppressing the key press keeps the tree and form from processing it further.
      if (e.KeyCode == Keys.Enter)
      {
        CheckItemBehaviour(smartTreeView1.SelectedItem);
        e.Handled         = true;
        e.SuppressKeyPress = true;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MaintenanceTreeView));
      this.smartTreeView1 = new SmartTreeView(this.components);
      this.imglFolders16 = new ImageList(this.components);
      ((ISupportInitialize)(this.smartTreeView1)).BeginInit();
      this.SuspendLayout();
      // 
      // smartTreeView1
      // 
      this.smartTreeView1.Dock = DockStyle.Fill;
      this.smartTreeView1.Location = new System.Drawing.Point(0, 0);
      this.smartTreeView1.Name = "smartTreeView1";
      this.smartTreeView1.Size = new System.Drawing.Size(441, 384);
      this.smartTreeView1.TabIndex = 44;
      // 
      // imglFolders16
      // 
      this.imglFolders16.ImageStream = ((ImageListStreamer)(resources.GetObject("imglFolders16.ImageStream")));
      this.imglFolders16.TransparentColor = System.Drawing.Color.Transparent;
      this.imglFolders16.Images.SetKeyName(0, "selected.png");
      this.imglFolders16.Images.SetKeyName(1, "1fldr_grape32.png");
      this.imglFolders16.Images.SetKeyName(2, "2fldr_green32.png");
      this.imglFolders16.Images.SetKeyName(3, "3fldr_blue32.png");
      this.imglFolders16.Images.SetKeyName(4, "4fldr_yellow32.png");
      this.imglFolders16.Images.SetKeyName(5, "5fldr_red32.png");
      this.imglFolders16.Images.SetKeyName(6, "6fldr_grey32.png");
      // 
      // MaintenanceTreeView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.smartTreeView1);
      this.Name = "MaintenanceTreeView";
      this.Size = new System.Drawing.Size(441, 384);
      ((ISupportInitialize)(this.smartTreeView1)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
