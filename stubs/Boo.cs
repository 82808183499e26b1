// Stand-in for the Boo runtime (Boo.Lang): the one type the converted scripts use, handing its work
// to the .NET class library.
namespace Boo.Lang
{
    public class List<T> : System.Collections.Generic.List<T>
    {
        public List(int capacity) : base(capacity) { }
    }
}
