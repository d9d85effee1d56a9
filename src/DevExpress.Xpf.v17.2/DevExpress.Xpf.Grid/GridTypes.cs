/*
 * Declares the option enums, delegates and event argument types that the grid and its view use,
 * plus empty marker classes and attributes.
 */
using System;
using System.Windows;

namespace DevExpress.Xpf.Grid {
	[AttributeUsage(AttributeTargets.Property)]
	public class GridUIPropertyAttribute : Attribute {
	}
	public interface IColumnOwnerBase {
	}
	public enum ShowSearchPanelMode { Default, Always, Never }
	[Flags]
	public enum ErrorsWatchMode { None = 0, Rows = 1, Cells = 2, All = Rows | Cells, Default = 4 }
	[Flags]
	public enum ClipboardCopyOptions { None = 0, Csv = 1, Excel = 2, Html = 4, Rtf = 8, Txt = 16, All = Csv | Excel | Html | Rtf | Txt }
	public enum ClipboardMode { PlainText, Formatted }
	public enum HeaderPosition { Top, SearchPanel }
	[Flags]
	public enum NavigatorButtonType { None = 0, MoveFirstRow = 1, MovePrevRow = 2, MoveNextRow = 4, MoveLastRow = 8, AddNewRow = 16, DeleteFocusedRow = 32, All = MoveFirstRow | MovePrevRow | MoveNextRow | MoveLastRow | AddNewRow | DeleteFocusedRow }
	public class DataViewCommandsBase {
	}
	public class GridTotalSummaryData {
	}
	public class FixedSummariesHelper {
	}
	/// <summary>
	/// The direct-routed menu and header click events use these handler types.
	/// </summary>
	public delegate void GridMenuEventHandler(object sender, RoutedEventArgs e);
	public delegate void ColumnHeaderClickEventHandler(object sender, RoutedEventArgs e);
	public delegate void CanSelectRowEventHandler(object sender, CanSelectRowEventArgs e);
	public delegate void CanUnselectRowEventHandler(object sender, CanUnselectRowEventArgs e);
	public class CanSelectRowEventArgs : EventArgs {
		public CanSelectRowEventArgs(int rowHandle, object row) {
			RowHandle = rowHandle;
			Row = row;
			// Selection is allowed unless a handler sets this to false.
			CanSelectRow = true;
		}
		public int RowHandle { get; private set; }
		/// <summary>
		/// The list object at RowHandle, read before handlers run.
		/// </summary>
		public object Row { get; private set; }
		public bool CanSelectRow { get; set; }
	}
	public class CanUnselectRowEventArgs : EventArgs {
		public CanUnselectRowEventArgs(int rowHandle, object row) {
			RowHandle = rowHandle;
			Row = row;
			// Likewise, unselection proceeds unless a handler clears this flag.
			CanUnselectRow = true;
		}
		public int RowHandle { get; private set; }
		public object Row { get; private set; }
		public bool CanUnselectRow { get; set; }
	}
}
namespace DevExpress.Xpf.Grid.Native {
	public enum CloneDetailMode { Default, Skip }
	[AttributeUsage(AttributeTargets.Property)]
	public class CloneDetailModeAttribute : Attribute {
		public CloneDetailModeAttribute(CloneDetailMode mode) {
			Mode = mode;
		}
		public CloneDetailMode Mode { get; private set; }
	}
	public interface IConvertClonePropertyValue {
	}
}
