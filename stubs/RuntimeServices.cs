// Stand-in for Boo's runtime (Boo.Lang is not served): a negative index counts from the end.
using System;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static int NormalizeArrayIndex (Array array, int index) {
			return index < 0 ? index + array.Length : index;
		}
	}
}
