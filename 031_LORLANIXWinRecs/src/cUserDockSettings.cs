using System;

using System.IO;
using Xceed.DockingWindows;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// The layout stored in the database is tried first, and the local file is the fallback.
  /// </summary>
  internal class cUserDockSettings
  {
    public cUserDockSettings(IUser user, DockLayoutManager manager)
    {
      User = user;
      Manager = manager;
      // FileName is the layout this machine last saved. FileNameX is overwritten with the database
      // copy on each build.
      // The folder may not exist yet on a new account (nothing else creates it under Mono); the layout is written into it.
      string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      Directory.CreateDirectory(folder);
      FileName = folder + @"\userDockLayout.wr3";
      FileNameX = folder + @"\userDockLayoutX.wr3";
    }

    private IUser User { get; set; }
    private DockLayoutManager Manager { get; set; }
    private String FileName { get; set; }
    private String FileNameX { get; set; }

    public void BuildUserDockLayout(bool Favourite)
    {
      byte[] xd = cFetchDockLayout.Execute(User);
      if (xd != null)
      {
        using (FileStream streamXD = new FileStream(FileNameX, FileMode.Create))
        {
          streamXD.Write(xd, 0, xd.Length);
          streamXD.Close();
        }

        // A missing or unloadable database copy falls through to the local file.
        if (LoadUserDockLayout(FileNameX))
        {
          return;
        }
      }
      LoadUserDockLayout(FileName);
    }

    public void SaveUserDockLayout(bool Favourite)
    {
      Manager.SaveLayout(FileName);
      byte[] xD = File.ReadAllBytes(FileName);
      cSaveDockLayout.Execute(User, xD);
    }

    /// <summary>
    /// Returns false when the file is missing or fails to load. A file that fails is deleted so it
    /// is not tried again.
    /// </summary>
    private bool LoadUserDockLayout(String fileName)
    {
      if (File.Exists(fileName))
      {
        try
        {
          Manager.LoadLayout(fileName);
        }
        catch
        {
          File.Delete(fileName);
          return false;
        }
      }
      else
      {
        return false;
      }
      return true;
    }
  }
}
