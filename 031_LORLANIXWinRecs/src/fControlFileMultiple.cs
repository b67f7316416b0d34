using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The control file's "Multiple" dialog (fControlFile.tbMultiple_Click): built like fControlFileHeader
    /// from the control file's fields, the user's accounts and the module, then shown modally.
    /// Declared nowhere in the repo; written from its caller (ctor, Build, ShowDialog).
    /// </summary>
    public class fControlFileMultiple : Form
    {
        private ClassInterfaces.ICoreController CoreController;
        private cControlFileFields ControlFileFields;
        private ClassInterfaces.IUser UserAccount;
        private ClassInterfaces.IUserModuleOperations UserModuleOperationsAccount;
        private ClassInterfaces.IModule Module;

        public fControlFileMultiple(ClassInterfaces.ICoreController coreController)
        {
            CoreController = coreController;
            Text = CoreController.CoreControlDetail.StringResource[ClassInterfaces.eStringResourceCaptions.OptionControlFile];
        }

        public void Build(cControlFileFields controlFileFields,
                          ClassInterfaces.IUser userAccount,
                          ClassInterfaces.IUserModuleOperations userModuleOperationsAccount,
                          ClassInterfaces.IModule module)
        {
            ControlFileFields = controlFileFields;
            UserAccount = userAccount;
            UserModuleOperationsAccount = userModuleOperationsAccount;
            Module = module;
        }
    }
}
