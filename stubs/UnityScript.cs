// Stand-in for the script runtime that the engine's scripts were compiled against: only the
// members that the scripts in src/ call.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>A growable list of boxed values.</summary>
    public class Array
    {
        readonly List<object> items = new List<object>();

        public Array() { }

        /// <summary>n empty slots.</summary>
        public Array(int n) { for (int i = 0; i < n; i++) items.Add(null); }

        public Array(IEnumerable values) { foreach (var v in values) items.Add(v); }

        public int length => items.Count;

        public object this[int index] { get => items[index]; set => items[index] = value; }

        public void push(object value) => items.Add(value);
    }
}
