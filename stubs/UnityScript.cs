// Stand-in for the script runtime that the engine's scripts were compiled against: only the
// members that the scripts in src/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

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

    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string a, string b) => a + b;

        /// <summary>Value equality: numbers by value, Vector3 by its approximate ==.</summary>
        public static bool EqualityOperator(object a, object b)
        {
            if (a == null || b == null) return a == b;
            if (a is Vector3 va && b is Vector3 vb) return va == vb;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                return Convert.ToDouble(a) == Convert.ToDouble(b);
            return a.Equals(b);
        }

        public static int UnboxInt32(object value) => (int)value;
    }
}
