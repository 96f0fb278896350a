/*
 * Event-argument classes that carry one, two or three typed values through a standard
 * EventHandler; each value is set once by the constructor and can only be read afterwards.
 */
namespace Define.Utilities {
	public class EventArgs<T> : System.EventArgs {
		public T Value { get; }
		public EventArgs(T value) { Value = value; }
	}

	public class EventArgs<T1, T2> : System.EventArgs {
		public T1 Value1 { get; }
		public T2 Value2 { get; }
		public EventArgs(T1 value1, T2 value2) { Value1 = value1; Value2 = value2; }
	}

	public class EventArgs<T1, T2, T3> : System.EventArgs {
		public T1 Value1 { get; }
		public T2 Value2 { get; }
		public T3 Value3 { get; }
		public EventArgs(T1 value1, T2 value2, T3 value3) { Value1 = value1; Value2 = value2; Value3 = value3; }
	}
}
