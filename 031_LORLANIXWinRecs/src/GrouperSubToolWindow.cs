/*
 * Hosts at most one grouper control for a module, chosen by module type and by profile
 * permissions, and docks it to fill this control. The grouper is held only as a Control, so
 * BuildGrid, KeepSettings and SetFontSize forward the call through a chain of type checks to the
 * matching concrete type. A grouper whose type is not in a chain is silently skipped.
 */
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class GrouperSubToolWindow : UserControl
    {
        /// <summary>
        /// Fill runs after InitializeComponent, so the grouper is added to an already initialised
        /// control. Each grouper's own constructor subscribes to the module's record events.
        /// </summary>
        public GrouperSubToolWindow(
         ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            Grouper = null;

            InitializeComponent();
            Fill();
        }

        #region properties

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Stays null when Fill creates nothing; every public method checks for null before
        /// forwarding.
        /// </summary>
        private Control Grouper { get; set; }

        //-----------
        // interfaces 
        //-----------
        public IModule Module { get; private set; }

        #endregion

        #region private methods

        /// <summary>
        /// Creates at most one grouper, chosen by module type. When BatchGrouper is NONE,
        /// nothing is created. Otherwise, each type's grouper is created only when its own
        /// permission is not NONE. Module types not listed get no grouper.
        /// </summary>
        private void Fill()
        {
            // The BatchGrouper permission acts as a master switch; at NONE, no grouper is created
            // for any module type.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.BatchGrouper == eCDKeyPermission.NONE)
                return;

            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    {
                        if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper != eCDKeyPermission.NONE)
                        {
                            Grouper = new GrouperCMG(eGrouperOrientation.Vertical, CoreController, Module);
                        }
                        break;
                    }
                case eModuleType.SDS:
                    {
                        if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.DPG_Grouper != eCDKeyPermission.NONE)
                        {
                            Grouper = new GrouperCACS_SDS(eGrouperOrientation.Vertical, CoreController, Module);
                        }
                        break;
                    }
                // NACRS also requires the module ID to be one of the two IDs tested below; any
                // other NACRS module gets no grouper even when the permission allows it.
                case eModuleType.NACRS:

                    if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper != eCDKeyPermission.NONE)
                    {
                        if (Module.ModuleElement.ModuleID == eModuleID.CurrentNACRS3 || Module.ModuleElement.ModuleID == eModuleID.CurrentNACRS1)
                            Grouper = new GrouperCACS_NACRS(eGrouperOrientation.Vertical, CoreController, Module);
                    }
                    break;

                case eModuleType.VALREFEN:
                    {
                        if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.VALREFEN_Grouper != eCDKeyPermission.NONE)
                        {
                            Grouper = new GrouperFIM(eGrouperOrientation.Vertical, CoreController, Module);
                        }
                        break;
                    }
                case eModuleType.CCRS:
                    {
                        if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.MDS_Grouper != eCDKeyPermission.NONE)
                        {
                            Grouper = new GrouperRUGS(eGrouperOrientation.Vertical, CoreController, Module);
                        }
                        break;
                    }
                    //added for IRRS
                    case eModuleType.IRRS:
                        {
                            // IRRS is gated by the same MDS_Grouper permission as CCRS, so that
                            // one permission controls both groupers.
                            if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.MDS_Grouper != eCDKeyPermission.NONE)
                            {
                                Grouper = new GrouperRUGS_IRRS(eGrouperOrientation.Vertical, CoreController, Module);
                            }
                            break;
                        }

                case eModuleType.MHRS:
                    {
                        if (Module.CoreController.CoreControlDetail.Profile.ProfileCDKey.MHRS_Grouper != eCDKeyPermission.NONE)
                        {
                            // Every grouper created here uses the vertical header/value layout.
                            Grouper = new GrouperSCIPP(eGrouperOrientation.Vertical, CoreController, Module);
                        }
                        break;
                    }


            }

            //-----------------
            // Add grouper page
            //-----------------
            if (Grouper != null)
            {
                // Fill docking makes the grouper's grid take up the whole tool window.
                Grouper.Dock = DockStyle.Fill;
                Controls.Add(Grouper);
            }
        }

        #endregion

        //===============
        // public methods
        //===============

        public void BuildGrid()
        {
            // Because "is" also matches subclasses, the first check that fits wins; a grouper
            // deriving from a type listed earlier would take that earlier branch.
            if (Grouper != null)
            {
                if (Grouper is GrouperCMG)
                    ((GrouperCMG)Grouper).BuildGrid();
                else if (Grouper is GrouperCACS_SDS)
                    ((GrouperCACS_SDS)Grouper).BuildGrid();
                else if (Grouper is GrouperCACS_NACRS)
                    ((GrouperCACS_NACRS)Grouper).BuildGrid();
                else if (Grouper is GrouperFIM)
                    ((GrouperFIM)Grouper).BuildGrid();
                else if (Grouper is GrouperRUGS)
                    ((GrouperRUGS)Grouper).BuildGrid();
                else if (Grouper is GrouperRUGS_IRRS)
                    ((GrouperRUGS_IRRS)Grouper).BuildGrid();
                else if (Grouper is GrouperSCIPP)
                    ((GrouperSCIPP)Grouper).BuildGrid();

            }
        }

        public void KeepSettings()
        {
            if (Grouper != null)
            {
                if (Grouper is GrouperCMG)
                    ((GrouperCMG)Grouper).KeepSettings();
                else if (Grouper is GrouperCACS_SDS)
                    ((GrouperCACS_SDS)Grouper).KeepSettings();
                else if (Grouper is GrouperCACS_NACRS)
                    ((GrouperCACS_NACRS)Grouper).KeepSettings();
                else if (Grouper is GrouperFIM)
                    ((GrouperFIM)Grouper).KeepSettings();
                else if (Grouper is GrouperRUGS)
                    ((GrouperRUGS)Grouper).KeepSettings();
                else if (Grouper is GrouperRUGS_IRRS)
                    ((GrouperRUGS_IRRS)Grouper).KeepSettings();
                else if (Grouper is GrouperSCIPP)
                    ((GrouperSCIPP)Grouper).KeepSettings();

            }
        }

        public void SetFontSize(int font)
        {
            // The size is clamped before forwarding, so 5 arrives as 8. GrouperSCIPP applies the
            // same minimum again.
            if (font < 8)
                font = 8;

            if (Grouper != null)
            {
                if (Grouper is GrouperCMG)
                    ((GrouperCMG)Grouper).SetFontSize(font);
                else if (Grouper is GrouperCACS_SDS)
                    ((GrouperCACS_SDS)Grouper).SetFontSize(font);
                else if (Grouper is GrouperCACS_NACRS)
                    ((GrouperCACS_NACRS)Grouper).SetFontSize(font);

                else if (Grouper is GrouperFIM)
                    ((GrouperFIM)Grouper).SetFontSize(font);

                else if (Grouper is GrouperRUGS)
                    ((GrouperRUGS)Grouper).SetFontSize(font);
                else if (Grouper is GrouperRUGS_IRRS)
                    ((GrouperRUGS_IRRS)Grouper).SetFontSize(font);
                else if (Grouper is GrouperSCIPP)
                    ((GrouperSCIPP)Grouper).SetFontSize(font);
            }
        }

        /// <summary>
        /// References to the controller and module are cleared. Only GrouperCMG and
        /// GrouperCACS_NACRS are disposed here explicitly; other groupers are in Controls, which
        /// base.Dispose disposes with the rest of the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                CoreController = null;
                Module = null;
                if (Grouper != null)
                {
                    if (Grouper is GrouperCMG)
                        ((GrouperCMG)Grouper).Dispose();
                    else if (Grouper is GrouperCACS_NACRS)
                        ((GrouperCACS_NACRS)Grouper).Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region events
        #endregion

    }
}
