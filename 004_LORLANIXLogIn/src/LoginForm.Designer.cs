namespace LORLANIX.LogIn
{
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
/// <summary>
/// Windows form that sets the screens and database.
///
/// ServerNames -- define all the server names.
/// ServerName.Name -- the server name
/// ServerName.DatabaseNames -- the databases that are available for the server.
///
/// The program uses a UserLogInSettings.xml file that contains the log history:
///  the last user, the last server and database, and the screen position.
/// The server/database list is read from the configure file.
/// </summary>
    internal partial class LoginForm : Form
    {
        // Every member that stood here also stands in LoginForm.cs, whose copies are the fuller ones
        // (domain sign-in, skip-screen check box); they are built from there.
    }
}
