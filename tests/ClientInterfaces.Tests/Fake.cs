using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace ClientInterfaces.Tests
{
    /// <summary>
    /// Test double for an interface: members named in the handler table answer through it, the rest return the default.
    /// </summary>
    internal class Fake<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> _handlers = new Dictionary<string, Func<object[], object>>();

        private Fake() : base(typeof(T)) { }

        public static T Create(Action<Fake<T>> setUp = null)
        {
            var fake = new Fake<T>();
            setUp?.Invoke(fake);
            return (T)fake.GetTransparentProxy();
        }

        public Fake<T> On(string member, Func<object[], object> handler) { _handlers[member] = handler; return this; }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            var name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
            object result = _handlers.TryGetValue(name, out var handler)
                ? handler(call.Args)
                : (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
            return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
        }
    }
}
