/*
 * Plain settable properties for login settings: access id, domain and skip-screen flags, user,
 * server and database names, and screen index and position.
 */
namespace LORLANIX.LogIn
{
    internal class LoginSettings
    {
        public int AccessID { get; set; }
        public bool DomainLogin { get; set; }
        public bool SkipLoginScreen { get; set; }
        public string UserName { get; set; }
        public string ServerName { get; set; }

        public string DatabaseName { get; set; }
        public int ScreenIndex { get; set; }

        public int ScreenTop { get; set; }
        public int ScreenLeft { get; set; }
    }
}
