/*
 * Selects the combo box entry that matches an edit-library choice by passing one fixed key for
 * each value.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

#nullable disable
namespace LORLANIX.WinRecs;

internal class cSetEditLibraryValueFC
{
  public static void Execute(ComboBox comboBox, eEditLibrary value)
  {
    // Values other than System, Custom and Both leave the combo box unchanged.
    switch (value)
    {
      case eEditLibrary.System:
        cSetWinRecsComboBoxKey.Execute(comboBox, 720);
        break;
      case eEditLibrary.Custom:
        cSetWinRecsComboBoxKey.Execute(comboBox, 721);
        break;
      case eEditLibrary.Both:
        cSetWinRecsComboBoxKey.Execute(comboBox, 722);
        break;
    }
  }
}
