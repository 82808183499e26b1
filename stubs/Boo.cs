// Stand-ins for the UnityScript runtimes (Boo.Lang, Boo.Lang.Runtime, UnityScript.Lang): the few
// members the converted scripts call, handing their work to the .NET class library.
using System;

namespace Boo.Lang
{
    public class List<T> : System.Collections.Generic.List<T>
    {
        public List(int capacity) : base(capacity) { }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

        public static object SetProperty(object target, string name, object value)
        {
            target.GetType().GetProperty(name).SetValue(target, value);
            return value;
        }

        /// <summary>UnityScript's + with a string on either side: concatenation.</summary>
        public static string op_Addition(object lhs, string rhs) => lhs + rhs;
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name) => target.GetType().GetProperty(name).GetValue(target);
    }
}
