/*
 * Presents a text box tool to accessibility clients with the Text role, and gives the current text
 * of the tool's virtual text box as its value.
 */
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar
{
	/// <exclude />
	internal class TextBoxToolAccessibleObject : VirtualSmartItemAccessibleObject
	{
	  public TextBoxToolAccessibleObject( TextBoxTool owner )
      : base( owner )
	  {
    }
    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.Text;
    }
    protected override string GetValueCore()
    {
      return ((TextBoxTool)this.Owner).VirtualTextBox.Text;
    }
	}


}//namespace
