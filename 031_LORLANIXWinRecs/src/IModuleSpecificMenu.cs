/*
 * Supplies a module's own Xceed menu bar; being IDisposable, its holder should dispose it.
 */
using System;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs;

internal interface IModuleSpecificMenu : IDisposable
{
	SmartMenuBar GetMenuBar();
}   //END INTERFACE
