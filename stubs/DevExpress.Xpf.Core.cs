// Stand-in for the members of the maker's DevExpress.Xpf.Core assembly that the grid calls.
using System;

namespace DevExpress.Xpf.Core {
	public interface ILogicalOwner {
	}
}
namespace DevExpress.Xpf.Core.Serialization {
	public enum ResetPropertyMode { Default, WithoutEditor }
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraResetPropertyAttribute : Attribute {
		public XtraResetPropertyAttribute(ResetPropertyMode mode) {
			Mode = mode;
		}
		public ResetPropertyMode Mode { get; private set; }
	}
}
