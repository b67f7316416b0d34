/*
 * Describes an input box for maintenance screens. Build configures it from a control detail and an
 * input property, and it exposes its value as editable, display, description and tag text, with
 * selection and space-key handling.
 */
using System.Drawing;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

public interface IMaintenanceInputControl
{
	//property
	string Text         {get;set;}
	string DisplayText  {get;   }
	string DescriptionText  {get;   }
	string TagText      {get;set;}
    int MaxLength { get; set; }
    Color BackColor { get; set; }
    //function
    void Clear();
	void Build(LORLANIX.ClassInterfaces.ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty);
	void SelectionEnd();
	void SelectAll();

	bool SpaceKey();
}
