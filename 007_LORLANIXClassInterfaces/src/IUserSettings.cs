/*
 * Enumerable user settings whose string indexer gets or sets a value by key.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClassInterfaces
{
    public interface IUserSettings : IEnumerable<IUserSetting>
    {
        int Count { get; }
        String this[String key] { get; set; }
    }
}
