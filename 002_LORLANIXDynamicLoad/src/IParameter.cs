/*
 * One disposable command parameter: name, direction, type, size and a string value.
 */
using System;
using System.Data;

namespace LORLANIX.DynamicLoad
{
    public interface IParameter : IDisposable
    {
        string Name { get; }
        ParameterDirection Direction { get; }
        DbType DbType { get; }
        int Size { get; }
        string Value { get; set; }
    }
}
