/*
 * Lets the user pick a file and opens it with the program the shell associates with it, refusing
 * the extensions in a fixed list. It returns true once the process starts.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cShowPDFviewer
{
    public static bool Execute(ICoreController coreController)
    {
        // The file dialog stores its last folder under the "folder" user setting.
        string file_name = cShowFileDialog.Execute(coreController, "folder",
            "PDF Files (*.pdf)|*.pdf|txt Files (*.txt)|*.txt|Excel Files (*.xls, xlsx)|*.xls;*.xlsx|Open Files (*.*)|*.*", 1);

        // A cancel returns an empty string, so the length check stops here.
        if (file_name.Length > 4)
        {
            try
            {
                int i = file_name.LastIndexOf('.');
                if (i > 0)
                {
                    string Ext = file_name.Substring(i).ToUpper();
                    // The extension is uppercased and searched for in the list; for example,
                    // report.rpt gives ".RPT", which is found, so an error is shown.
                    if (".EXE.DLL.OCX.MSI.BAT.RPT.WRU.SQL.COM".IndexOf(Ext) >= 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Error,
                            "An executable file is not allowed to run here. You cannot open Crystal Report here also.");
                        return false;
                    }

                }

                // UseShellExecute makes the shell choose the program from the file's extension.
                var p = new Process
                {
                    StartInfo = new ProcessStartInfo()
                    {
                        CreateNoWindow = false,
                        UseShellExecute = true,
                        FileName = file_name,
                        WindowStyle = ProcessWindowStyle.Normal,
                        Arguments = ""
                    }
                };

                p.Start();
                return true;

            }
            catch
            {
                // Any failure to start is reported with the PDFViewerProblem string resource.
                cShowMessageWindow.Execute(eMessageType.Error,
                    coreController.CoreControlDetail.StringResource[eStringResourceMessages.PDFViewerProblem]);
            }
        }

        return false;
    }
}
