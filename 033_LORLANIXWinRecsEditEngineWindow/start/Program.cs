using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineWindow;

/// <summary>
/// Reads the command line ("/Sserver /Ddatabase /Uuser /Ppassword /Aapp id"), signs the user in through the edit engine's own
/// controller and shows its window for the app id; a failed sign-in shows its message and ends.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        cEditEngineController controller = SignIn(Environment.CommandLine);
        if (controller != null)
        {
            Application.Run(new fEditEngineWR2(cCommandLineParserEE.GetParam(eCommandLineParams.APP), controller));
        }
    }

    /// <summary>
    /// The signed-in controller, or null once the sign-in's message has been shown.
    /// </summary>
    internal static cEditEngineController SignIn(string commandLine)
    {
        cCommandLineParserEE.Parse(commandLine);

        var controller = new cEditEngineController();
        ICoreInitializeResult result = controller.Initialize(false, eLogInType.EditEngine, false,
            cCommonMethods.ParseEnum(cCommandLineParserEE.GetParam(eCommandLineParams.DATA_SOURCE), eDataSource.MSSQL),
            cCommandLineParserEE.GetParam(eCommandLineParams.SERVER), cCommandLineParserEE.GetParam(eCommandLineParams.DB_NAME),
            cCommandLineParserEE.GetParam(eCommandLineParams.USER_NAME));
        if (result.CoreInitializeStatus != eCoreInitializeStatus.Pass)
        {
            MessageBox.Show(result.CoreInitializeMessage, "Edit Engine", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        return controller;
    }
}
