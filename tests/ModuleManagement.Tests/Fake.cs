using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// Test double for the 007 interfaces: property getters and one-argument indexers answer from the given values, indexer setters store into them
    /// (by property name, or by the indexer argument's text); anything not given returns "" for strings, else the default.
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, object> values;

        private Fake(Dictionary<string, object> values) : base(typeof(T)) { this.values = values; }

        public static T With(Dictionary<string, object> values) => (T)new Fake<T>(values).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            System.Reflection.MethodInfo method = (System.Reflection.MethodInfo)call.MethodBase;
            string key = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
            if (key == "Item" && call.ArgCount == 1) key = call.Args[0].ToString();
            if (method.Name == "set_Item" && call.ArgCount == 2) values[call.Args[0].ToString()] = call.Args[1];
            object result;
            if (!values.TryGetValue(key, out result))
            {
                Type type = method.ReturnType;
                result = type == typeof(string) ? "" : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
