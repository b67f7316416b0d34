/*
 * Plain holder of login settings: an access id, user, server and database names, and a screen
 * index with top and left position.
 */
namespace LORLANIX.LogIn
{
    internal class LoginSettings
    {
        /// <summary>
        /// Fields
        /// </summary>
        public int AccessID { get; set; }
        public string UserName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public int ScreenIndex { get; set; }
        public int ScreenTop { get; set; }
        public int ScreenLeft { get; set; }
    }
}
