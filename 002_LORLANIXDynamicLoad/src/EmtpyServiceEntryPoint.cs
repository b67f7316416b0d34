/*
 * Null-object service entry point: one shared instance whose Initialize, Start and Stop do nothing
 * and whose restart event never stores a handler, so it never raises.
 */
using System;
using System.Runtime.CompilerServices;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.DynamicLoad
{
    [Serializable]
    public sealed class EmtpyServiceEntryPoint : MarshalByRefObject, IDynamicServiceEntryPoint
    {
        public static IDynamicServiceEntryPoint Empty
        {
            get { return empty; }
        }

        private EmtpyServiceEntryPoint()
        {
        }

        #region Implementation of IDynamicServiceEntryPoint

        /// <summary>
        /// Explicit implementation, so these members are reachable only through the interface type;
        /// the empty add and remove drop every subscriber.
        /// </summary>
        event EventHandler IDynamicServiceEntryPoint.RestartServiceRequest
        {
            add { }
            remove { }
        }

        void IDynamicServiceEntryPoint.Initialize(IServiceParameters parameters)
        {
        }

        void IDynamicServiceEntryPoint.Start()
        {
        }

        void IDynamicServiceEntryPoint.Stop()
        {
        }

        #endregion

        public static IDynamicServiceEntryPoint empty = new EmtpyServiceEntryPoint();
    }
}
