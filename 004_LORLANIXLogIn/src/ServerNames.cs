/*
 * ServerName pairs an access id and a name with a list of database names. ServerNames is a list of
 * these, with helpers to append a new entry and to find one by name.
 */
using System.Collections.Generic;

namespace LORLANIX.LogIn
{
    internal class ServerName
    {
        public int AccessID { get; set; }
        public string Name { get; set; }
        public IList<string> DatabaseNames { get; } = new List<string>();
    }

    internal class ServerNames : List<ServerName>
    {
        /// <summary>
        /// Returns the new entry so the caller can fill its DatabaseNames.
        /// </summary>
        public ServerName Add(int accessID, string name)
        {
            var result = new ServerName { AccessID = accessID, Name = name };

            this.Add(result);

            return result;
        }

        /// <summary>
        /// Matches names while ignoring case and returns the first match, or null when nothing
        /// matches or name is null.
        /// </summary>
        public ServerName FindServer(string name)
        {
            if (name == null)
            {
                return null;
            }

            return this.Find((s) => string.Compare(s.Name, name, true) == 0);
        }
    }
}
