// Stand-in for the UnityScript and Boo runtime libraries that Unity ships beside its engine: the
// game's files import both namespaces and use UnityScript's dynamic Array.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public Array()
		{
		}

		public Array(ICollection _items) : base(_items)
		{
		}

		public int length => Count;

		public object Pop()
		{
			object last = this[Count - 1];
			RemoveAt(Count - 1);
			return last;
		}

		public System.Array ToBuiltin(Type _type) => ToArray(_type);
	}
}

namespace Boo.Lang
{
	// A namespace is seen from another assembly only when it holds a type.
	internal static class Placeholder
	{
	}
}
