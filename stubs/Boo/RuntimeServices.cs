// Stand-in for Boo's runtime helpers (Boo.Lang is not served): the one the elephant's compiled
// script calls.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		/// <summary>
		/// Joins the two as text.
		/// </summary>
		public static string op_Addition(string lhs, object rhs) {
			return lhs + rhs;
		}
	}
}
