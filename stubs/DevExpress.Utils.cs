// Stand-in for the members of the maker's DevExpress.Utils assembly that the grid calls.
using System;

namespace DevExpress.Utils {
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if(value == null)
				throw new ArgumentNullException(name);
		}
	}
}
namespace DevExpress.Utils.Serializing {
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraSerializablePropertyAttribute : Attribute {
	}
}
