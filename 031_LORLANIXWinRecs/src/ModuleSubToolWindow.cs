using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.BatchInterchange;
using Xceed.SmartUI.Controls.MenuBar;
using System.Drawing;

namespace LORLANIX.WinRecs
{
   /// <summary>
   /// Hosts one module's records: a fixed-height banner docked on top, the records grid filling the
   /// rest, and a module menu bar added only when the factory supplies one.
   /// </summary>
   public class ModuleSubToolWindow : UserControl
   {
      #region Class Property Declarations

      private ICoreController CoreController { get; set; }
      private IModuleSpecificMenu ModuleMenu { get; set; }

      #endregion

      #region Class Properties

      /// <summary>
      /// Module is the module instance object for a specific module.
      /// </summary>
      public IModule Module { get; private set; }

      #endregion

      #region Constructors

      /// <summary>
      /// Class constructor.
      /// </summary>
      public ModuleSubToolWindow()
      {
        InitializeComponent();
        // Capping the maximum height as well as setting it keeps docking and font auto-scaling
        // from growing the banner past 49 pixels.
        banner.MaximumSize = new Size(100000, 49);
        banner.Height = 49;
        banner.CloseModuleClick += new CloseModuleClickEvent(banner_CloseModuleClick);
        // Grid selections are re-raised through this control's own event, so listeners subscribe
        // here and never reach the inner grid.
        winRecsGrid.PatientRosterListRecordSelect += new PatientRosterListRecordSelectEvent(winRecsGrid_PatientRosterListRecordSelect);
      }

      #endregion

      #region Events

      /// <summary>
      /// Called when Module is closed.
      /// </summary>
      public event ModuleToolWindowClosedEvent ModuleToolWindowClosed;

      /// <summary>
      /// Called when patient roster grid list record is selected.
      /// </summary>
      public event PatientRosterListRecordSelectEvent PatientRosterListRecordSelect;

      #endregion

      #region Public Methods

      /// <summary>
      /// To save any grid column settings.
      /// </summary>
      public void KeepSettings()
      {
         // save any grid column settings 
         winRecsGrid.KeepSettings();
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Fills the window with the given module.
      /// </summary>
      /// <param name="coreController">The core controller object.</param>
      /// <param name="module">The module instance object.</param>
      public void Fill(ICoreController coreController, IModule module)
      {
         // set up
         CoreController = coreController;
         // Set before the banner and grid are built, because those steps and BuildMenuStrip read
         // Module rather than the parameter.
         Module = module;

         // banner
         banner.Initialize(cCommonMethods.ParseEnum<eBanner>(Module.ModuleElement.ModuleBanner.ToString(), eBanner.Grape), Module.ModuleElement.ModuleTitle, !Module.ModuleElement.IsProfile);
         // A module owned by the program GUI cannot be closed by the user, so its banner shows no
         // close button.
         if (module.ModuleOwner == eModuleOwner.ProgramGui)
         {
            banner.ShowCloseButton(false);
         }

         // fill the grid
         winRecsGrid.BuildModule(CoreController, module, 0, 1);

        // build menu strip tool
         BuildMenuStrip();
        
      }

      /// <summary>
      /// Called when the window becomes active.
      /// </summary>
      public void Active()
      {
         banner.Active();
      }

      /// <summary>
      /// Called when the window becomes inactive.
      /// </summary>
      public void Inactive()
      {
         banner.Inactive();
      }

      /// <summary>
      /// Turns field list on and off.
      /// </summary>
      /// <param name="show">The value to indicate to turn on the field list.</param>
      public void SetGroupFieldListStatus(bool show)
      {
         winRecsGrid.SetGroupFieldListStatus(show);
      }

      /// <summary>
      /// Sets the font size of the grid.
      /// </summary>
      /// <param name="font">The font size.</param>
      public void SetFontSize(int font)
      {
         // Sizes below 8 are raised to 8, so zero or negative values from settings still give a
         // readable grid.
         if (font < 8)
         {
            font = 8;
         }
         winRecsGrid.SetFontSize(font);
      }

      /// <summary>
      /// Puts the input focus to the first data entry cell in the grid.
      /// </summary>
      public void SetInputFocus()
      {
         winRecsGrid.SetInputFocus(); 
      }

      #endregion

      #region Private Methods
      /// <summary>
      /// Builds the module menu bar when the factory returns a menu; a null menu leaves the window
      /// with only banner and grid.
      /// </summary>
      private void BuildMenuStrip()
      {
         ModuleMenu = cModuleSpecifiMenuFactory.Create(CoreController, Module);
         if (ModuleMenu == null)
         {
            return;
         }

         // The menu bar comes from the module menu, and that menu is disposed with this window.
         menuBar = ModuleMenu.GetMenuBar();
         Controls.Add(menuBar);
         menuBar.ResumeLayout(false);
         menuBar.PerformLayout();
         // Layout is resumed and performed after the add so the new bar is docked and the grid
         // resized straight away.
         ResumeLayout(false);
         PerformLayout();
      }
        private void OnModuleToolWindowClosed()
      {
         // Raised with the module rather than the window, so the owner can tell which module to
         // close.
         if (ModuleToolWindowClosed != null)
         {
            ModuleToolWindowClosed(Module);
         }
      }

      private void OnPatientRosterListRecordSelectEvent(eModuleID moduleID, long recordID)
      {
         if (PatientRosterListRecordSelect != null)
         {
            PatientRosterListRecordSelect(moduleID, recordID);
         }
      }

      #endregion
      #region Event Handlers

      private void banner_CloseModuleClick()
      {
         OnModuleToolWindowClosed();
      }

      private void winRecsGrid_PatientRosterListRecordSelect(eModuleID moduleID, long recordID)
      {
         // raise the event
         OnPatientRosterListRecordSelectEvent(moduleID, recordID);
      }
      #endregion
      #region Dispose Methods

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // Handlers are detached before each child is disposed, so nothing calls back into this
         // window while it is torn down.
         if (disposing)
         {
            // dispose of objects
            banner.CloseModuleClick -= new CloseModuleClickEvent(banner_CloseModuleClick);
            banner.Dispose();

            if (winRecsGrid != null)
            {
               winRecsGrid.PatientRosterListRecordSelect -= new PatientRosterListRecordSelectEvent(winRecsGrid_PatientRosterListRecordSelect);
               winRecsGrid.Dispose();
            }
             if (ModuleMenu!= null)
            {
                ModuleMenu.Dispose();
                ModuleMenu = null;
            }


            // dispose of data
            Module = null;
            CoreController = null;
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Designer Generated Code

      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleToolWindow));
            winRecsGrid = new WinRecsGrid();
            banner = new Banner();
            SuspendLayout();
            // 
            // winRecsGrid 
            // 
            winRecsGrid.Dock = DockStyle.Fill;
            winRecsGrid.Location = new Point(0, 49);
            winRecsGrid.Margin = new Padding(4, 5, 4, 5);
            winRecsGrid.Name = "winRecsGrid";
            winRecsGrid.OccurrenceNumber = 0;
            winRecsGrid.Size = new Size(863, 486);
            winRecsGrid.TabIndex = 0;
            // 
            // banner
            // 
            banner.Dock = DockStyle.Top;
            banner.Location = new Point(0, 0);
            banner.Margin = new Padding(4, 5, 4, 5);
            banner.Name = "banner";
            banner.Size = new Size(863, 49);
            banner.TabIndex = 2;
            banner.TabStop = false;
            // 
            // ModuleSubToolWindow 
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(winRecsGrid);
            Controls.Add(banner);
            Name = "ModuleSubToolWindow";
            Size = new Size(863, 535);
            ResumeLayout(false);
        }
        #endregion

        #region Designer Var
        private SmartMenuBar menuBar;
        private System.ComponentModel.IContainer components;
        private WinRecsGrid winRecsGrid;
        private Banner banner;
        #endregion
    }
}
