// Stand-in of what Unity's UnityScript runtime gives the scripts (UnityScript's Array), not its
// code: only what the scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>A list of objects, made from any array.</summary>
    public class Array
    {
        readonly List<object> items = new List<object>();

        public static implicit operator Array(System.Array array)
        {
            Array made = new Array();
            foreach (object item in array) made.items.Add(item);
            return made;
        }

        public object this[int index]
        {
            get { return items[index]; }
        }
    }
}
