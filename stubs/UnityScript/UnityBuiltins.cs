// Stand-in for UnityScript's runtime helpers (UnityScript.Lang is not served): the one the title
// menu's compiled script calls.
namespace UnityScript.Lang {
	public static class UnityBuiltins {
		/// <summary>
		/// The whole part of the value.
		/// </summary>
		public static int parseInt(float value) {
			return (int)value;
		}
	}
}
