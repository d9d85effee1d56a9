// Stand-in for the members of the maker's DevExpress.Xpf.Editors assembly that the grid calls.
namespace DevExpress.Xpf.Editors {
	public enum FindMode { Always, FindClick }
	public enum CriteriaOperatorType { And, Or }
}
