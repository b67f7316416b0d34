/*
 * Null-object IDynamicLoad: one shared instance, reached through Empty, whose Run ignores its
 * arguments and always returns Error.
 */
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;
using System;
using System.Runtime.CompilerServices;

namespace LORLANIX.DynamicLoad
{
    [Serializable]
    public sealed class EmptyEntryPoint : MarshalByRefObject, IDynamicLoad
    {
        private EmptyEntryPoint()
        {
        }

        public static IDynamicLoad Empty
        {
            get { return empty; }
        }

        public eUnloadState Run(params object[] args)
        {
            return eUnloadState.Error;
        }

        private static IDynamicLoad empty = new EmptyEntryPoint();
    }
}
