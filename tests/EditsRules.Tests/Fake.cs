using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace EditsRules.Tests
{
    /// <summary>
    /// Test double for the 007 interfaces (a real module needs 028's cModuleFactory and a database, and 028's module
    /// classes are not buildable yet): getters, methods and indexers answer from the given values (by
    /// member name, "Name:firstArgument" when given, or by the indexer argument's text; "*" answers any other member of its type); setters store the value under the property name (an indexer's under its argument's text), and a void method records that it ran (name -> true).
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        internal readonly Dictionary<string, object> Values;

        private Fake(Dictionary<string, object> values) : base(typeof(T)) { Values = values; }

        public static T With(Dictionary<string, object> values) => (T)new Fake<T>(values).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            System.Reflection.MethodInfo method = (System.Reflection.MethodInfo)call.MethodBase;
            if (method.Name.StartsWith("set_") && call.ArgCount == 1)
            {
                Values[method.Name.Substring(4)] = call.Args[0];
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
            if (method.Name == "set_Item" && call.ArgCount == 2)
            {
                Values[call.Args[0].ToString()] = call.Args[1];
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
            if (method.ReturnType == typeof(void))
            {
                Values[method.Name] = true;
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
            string key = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
            if (key == "Item" && call.ArgCount == 1) key = call.Args[0].ToString();
            else if (call.ArgCount > 0 && call.Args[0] != null && Values.ContainsKey(key + ":" + call.Args[0])) key = key + ":" + call.Args[0];
            object result;
            if (!Values.TryGetValue(key, out result) && !(Values.TryGetValue("*", out result) && method.ReturnType.IsInstanceOfType(result)))
            {
                Type type = method.ReturnType;
                result = type == typeof(string) ? "" : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
