// Stand-in for the members of the maker's DevExpress.Data assembly that the grid calls.
namespace DevExpress.Data.Filtering {
	public enum FilterCondition { Default, Contains, StartsWith, Like }
}
