// Stand-in for the members of the maker's DevExpress.Xpf.Printing assembly that the grid calls.
namespace DevExpress.Xpf.Printing {
	public interface IPrintableControl {
	}
	public interface IRightToLeftSupport {
	}
}
