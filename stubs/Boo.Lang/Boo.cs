// Stand-in for the Boo runtime (Boo.Lang.dll) that UnityScript code compiled to C# calls: the
// generator base classes of UnityScript coroutines. Not Boo's code.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () { return GetEnumerator (); }
	}

	/// <summary>A generator's state machine: MoveNext (written by the generator) yields values through Yield.</summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;
		protected int _state;
		public T Current { get { return _current; } }
		object IEnumerator.Current { get { return _current; } }
		public abstract bool MoveNext ();
		protected bool Yield (int state, T value) { _state = state; _current = value; return true; }
		protected bool YieldDefault (int state) { return Yield (state, default (T)); }
		public void Reset () { _state = 0; }
		public void Dispose () { }
	}
}
