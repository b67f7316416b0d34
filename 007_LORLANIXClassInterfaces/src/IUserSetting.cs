/*
 * One user setting as a string key and value; Fill sets both in one call.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface IUserSetting
    {
        bool IsUpdated { get; }
        String Key { get; set; }
        String Value { get; set; }
        void Fill(String key, String value);
    }
}
