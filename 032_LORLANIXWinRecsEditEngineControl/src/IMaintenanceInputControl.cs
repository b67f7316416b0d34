/*
 * Contract for a maintenance input box: text, display and tag values, back color, clearing and
 * selecting, a space-key query, and a Build step fed by core control detail and an input property,
 * plus delegates for click, focus and value-change notices.
 */
using System.Drawing;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void MaintenanceInputClickEvent();

    public delegate void MaintenanceInputFocusEvent(MaintenanceInputBox maintenanceInputBox);

    public delegate void MaintenanceInputValueChangedEvent(string value);

    public interface IMaintenanceInputControl
    {
        string Text { get; set; }
        
        string DisplayText { get; }
        
        string TagText { get; set; }
        
        Color BackColor { get; set; }

        void Clear();

        void Build(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty);

        void SelectAll();

        bool SpaceKey();
    }
}
