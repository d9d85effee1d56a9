/*
 * Builds a two-column grid over three products in code, then prints the copied selected rows, the
 * copied focused row, the error flag and the search panel state.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Grid;

namespace Example {
	public class Product : IDataErrorInfo {
		public string Name { get; set; }
		public int Stock { get; set; }
		/// <summary>
		/// Non-empty only while Stock is negative, so of the three products only Coffee reports an
		/// error.
		/// </summary>
		public string Error { get { return Stock < 0 ? "Stock is negative" : string.Empty; } }
		public string this[string columnName] { get { return columnName == "Stock" ? Error : string.Empty; } }
	}
	static class Program {
		/// <summary>
		/// The clipboard reads and writes below need a single-threaded apartment thread.
		/// </summary>
		[STAThread]
		static void Main() {
			TableView view = new TableView();
			GridControl grid = new GridControl { View = view };
			grid.ColumnsCore.Add(new ColumnBase { FieldName = "Name" });
			grid.ColumnsCore.Add(new ColumnBase { FieldName = "Stock" });
			grid.ItemsSource = new ObservableCollection<Product> {
				new Product { Name = "Tea", Stock = 12 },
				new Product { Name = "Coffee", Stock = -1 },
				new Product { Name = "Cocoa", Stock = 7 }
			};
			// Row handles are list indices, so this selects Tea and then Cocoa.
			grid.SelectItem(0);
			grid.SelectItem(2);
			view.CopySelectedRowsToClipboard();
			Console.WriteLine("Selected rows:\n" + Clipboard.GetText());
			view.FocusedRowHandle = 1;
			view.CopyFocusedRowToClipboard();
			Console.WriteLine("Focused row:\n" + Clipboard.GetText());
			view.ErrorsWatchMode = ErrorsWatchMode.All;
			Console.WriteLine("HasErrors: " + view.HasErrors);
			view.ShowSearchPanelMode = ShowSearchPanelMode.Always;
			Console.WriteLine("ActualShowSearchPanel: " + view.ActualShowSearchPanel);
		}
	}
}
