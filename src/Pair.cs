using System;

namespace NetFlowGenerator {
	/// <summary>
	/// The range of one field: values are drawn from First to Second, both included.
	/// </summary>
	[Serializable]
	public class Pair<T> {
		private T		m_tFirst;
		private T		m_tSecond;

		public Pair() {
		}

		public T First {
			get { return m_tFirst; }
			set { m_tFirst = value; }
		}

		public T Second {
			get { return m_tSecond; }
			set { m_tSecond = value; }
		}
	}
}
