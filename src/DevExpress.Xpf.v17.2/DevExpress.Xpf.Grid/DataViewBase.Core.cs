/*
 * Defines the view's settings as dependency properties and keeps the view linked to one data
 * control. Attaching a control, replacing its rows or changing ErrorsWatchMode recomputes
 * HasErrors, which checks rows that report errors against the active watch flags until one has an
 * error. Selection goes through a SelectionStrategy created in the constructor. That strategy
 * calls back into the view, so CanSelectRow and CanUnselectRow handlers can veto each change.
 * Changes to properties registered on this class are also reported through PropertyChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace DevExpress.Xpf.Grid {
	public abstract partial class DataViewBase {
		/// <summary>
		/// Registers with no metadata, so each such property defaults to default(T): false for
		/// bool, zero for int, null for references and the zero-valued member for enums, such as
		/// ShowSearchPanelMode.Default and ErrorsWatchMode.None.
		/// </summary>
		static DependencyProperty Register<T>(string name) {
			return DependencyProperty.Register(name, typeof(T), typeof(DataViewBase));
		}
		public static readonly DependencyProperty SummariesIgnoreNullValuesProperty = Register<bool>("SummariesIgnoreNullValues");
		public static readonly DependencyProperty EnterMoveNextColumnProperty = Register<bool>("EnterMoveNextColumn");
		public static readonly DependencyProperty ColumnChooserColumnsSortOrderComparerProperty = Register<IComparer<ColumnBase>>("ColumnChooserColumnsSortOrderComparer");
		public static readonly DependencyProperty ShowFixedTotalSummaryProperty = Register<bool>("ShowFixedTotalSummary");
		public static readonly DependencyProperty EnableImmediatePostingProperty = Register<bool>("EnableImmediatePosting");
		public static readonly DependencyProperty AllowLeaveInvalidEditorProperty = Register<bool>("AllowLeaveInvalidEditor");
		public static readonly DependencyProperty TotalSummaryElementStyleProperty = Register<Style>("TotalSummaryElementStyle");
		public static readonly DependencyProperty FixedTotalSummaryElementStyleProperty = Register<Style>("FixedTotalSummaryElementStyle");
		public static readonly DependencyProperty PrintHeaderTemplateProperty = Register<DataTemplate>("PrintHeaderTemplate");
		public static readonly DependencyProperty PrintCellStyleProperty = Register<Style>("PrintCellStyle");
		public static readonly DependencyProperty PrintRowIndentStyleProperty = Register<Style>("PrintRowIndentStyle");
		public static readonly DependencyProperty PrintSelectedRowsOnlyProperty = Register<bool>("PrintSelectedRowsOnly");
		public static readonly DependencyProperty PrintTotalSummaryProperty = Register<bool>("PrintTotalSummary");
		public static readonly DependencyProperty PrintFixedTotalSummaryProperty = Register<bool>("PrintFixedTotalSummary");
		public static readonly DependencyProperty PrintTotalSummaryStyleProperty = Register<Style>("PrintTotalSummaryStyle");
		public static readonly DependencyProperty PrintFixedTotalSummaryStyleProperty = Register<Style>("PrintFixedTotalSummaryStyle");
		public static readonly DependencyProperty PrintFooterTemplateProperty = Register<DataTemplate>("PrintFooterTemplate");
		public static readonly DependencyProperty PrintFixedFooterTemplateProperty = Register<DataTemplate>("PrintFixedFooterTemplate");
		public static readonly DependencyProperty SelectedRowsSourceProperty = Register<IList>("SelectedRowsSource");
		public static readonly DependencyProperty ShowSearchPanelCloseButtonProperty = Register<bool>("ShowSearchPanelCloseButton");
		public static readonly DependencyProperty SearchPanelFindFilterProperty = Register<DevExpress.Data.Filtering.FilterCondition>("SearchPanelFindFilter");
		public static readonly DependencyProperty SearchStringProperty = Register<string>("SearchString");
		public static readonly DependencyProperty SearchPanelHighlightResultsProperty = Register<bool>("SearchPanelHighlightResults");
		public static readonly DependencyProperty ShowSearchPanelFindButtonProperty = Register<bool>("ShowSearchPanelFindButton");
		public static readonly DependencyProperty SearchPanelFindModeProperty = Register<Editors.FindMode>("SearchPanelFindMode");
		public static readonly DependencyProperty ShowSearchPanelMRUButtonProperty = Register<bool>("ShowSearchPanelMRUButton");
		public static readonly DependencyProperty SearchPanelAllowFilterProperty = Register<bool>("SearchPanelAllowFilter");
		public static readonly DependencyProperty SearchPanelCriteriaOperatorTypeProperty = Register<Editors.CriteriaOperatorType>("SearchPanelCriteriaOperatorType");
		public static readonly DependencyProperty SearchColumnsProperty = Register<string>("SearchColumns");
		public static readonly DependencyProperty SearchPanelClearOnCloseProperty = Register<bool>("SearchPanelClearOnClose");
		public static readonly DependencyProperty ShowSearchPanelModeProperty = Register<ShowSearchPanelMode>("ShowSearchPanelMode");
		/// <summary>
		/// The key stays private, so only this class can write ActualShowSearchPanel, while outside
		/// code can read and bind to it.
		/// </summary>
		static readonly DependencyPropertyKey ActualShowSearchPanelPropertyKey = DependencyProperty.RegisterReadOnly("ActualShowSearchPanel", typeof(bool), typeof(DataViewBase), new PropertyMetadata(false));
		public static readonly DependencyProperty ActualShowSearchPanelProperty = ActualShowSearchPanelPropertyKey.DependencyProperty;
		public static readonly DependencyProperty SearchDelayProperty = Register<int>("SearchDelay");
		public static readonly DependencyProperty SearchPanelImmediateMRUPopupProperty = Register<bool?>("SearchPanelImmediateMRUPopup");
		public static readonly DependencyProperty SearchPanelHorizontalAlignmentProperty = Register<HorizontalAlignment>("SearchPanelHorizontalAlignment");
		public static readonly DependencyProperty DataNavigatorButtonsProperty = Register<NavigatorButtonType>("DataNavigatorButtons");
		public static readonly DependencyProperty FilterRowDelayProperty = Register<int>("FilterRowDelay");
		public static readonly DependencyProperty ClipboardCopyOptionsProperty = Register<ClipboardCopyOptions>("ClipboardCopyOptions");
		public static readonly DependencyProperty ClipboardModeProperty = Register<ClipboardMode>("ClipboardMode");
		/// <summary>
		/// As with the search panel key, only this class can write HasErrors, and it starts false.
		/// </summary>
		static readonly DependencyPropertyKey HasErrorsPropertyKey = DependencyProperty.RegisterReadOnly("HasErrors", typeof(bool), typeof(DataViewBase), new PropertyMetadata(false));
		public static readonly DependencyProperty HasErrorsProperty = HasErrorsPropertyKey.DependencyProperty;
		public static readonly DependencyProperty ErrorsWatchModeProperty = Register<ErrorsWatchMode>("ErrorsWatchMode");
		public static readonly DependencyProperty CellToolTipTemplateProperty = Register<DataTemplate>("CellToolTipTemplate");
		public static readonly DependencyProperty HeaderProperty = Register<object>("Header");
		public static readonly DependencyProperty HeaderPositionProperty = Register<HeaderPosition>("HeaderPosition");
		public static readonly DependencyProperty HeaderHorizontalAlignmentProperty = Register<HorizontalAlignment>("HeaderHorizontalAlignment");
		/// <summary>
		/// Starts at the invalid handle, so a new view has no focused row until one is set, for
		/// example by AddNewRow.
		/// </summary>
		public static readonly DependencyProperty FocusedRowHandleProperty = DependencyProperty.Register("FocusedRowHandle", typeof(int), typeof(DataViewBase), new PropertyMetadata(DataControlBase.InvalidRowHandle));
		public static readonly DependencyProperty AllowSortedDataDragDropProperty = Register<bool>("AllowSortedDataDragDrop");
		/// <summary>
		/// Direct routing raises the event on the view alone, without bubbling or tunnelling
		/// through parents.
		/// </summary>
		public static readonly RoutedEvent ShowGridMenuEvent = EventManager.RegisterRoutedEvent("ShowGridMenu", RoutingStrategy.Direct, typeof(GridMenuEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent ColumnHeaderClickEvent = EventManager.RegisterRoutedEvent("ColumnHeaderClick", RoutingStrategy.Direct, typeof(ColumnHeaderClickEventHandler), typeof(DataViewBase));
		readonly FixedSummariesHelper fixedSummariesHelper = new FixedSummariesHelper();
		readonly IList<GridTotalSummaryData> fixedSummariesLeft = new List<GridTotalSummaryData>();
		readonly IList<GridTotalSummaryData> fixedSummariesRight = new List<GridTotalSummaryData>();
		RowsClipboardController clipboardController;
		DataControlBase dataControl;
		protected DataViewBase() {
			Commands = new DataViewCommandsBase();
			// Passes the view so the strategy can reach the data control and raise the selection
			// veto events.
			SelectionStrategy = new SelectionStrategy(this);
		}
		public DataControlBase DataControl {
			get { return dataControl; }
			// Set by DataControlBase when its View property changes. Each assignment, including
			// null, recomputes HasErrors for the new control.
			internal set {
				dataControl = value;
				UpdateHasErrors();
			}
		}
		public int FocusedRowHandle {
			get { return (int)GetValue(FocusedRowHandleProperty); }
			set { SetValue(FocusedRowHandleProperty, value); }
		}
		public bool AllowSortedDataDragDrop {
			get { return (bool)GetValue(AllowSortedDataDragDropProperty); }
			set { SetValue(AllowSortedDataDragDropProperty, value); }
		}
		/// <summary>
		/// True while no row is focused, for instance on a fresh view.
		/// </summary>
		internal bool IsInvalidFocusedRowHandle { get { return FocusedRowHandle == DataControlBase.InvalidRowHandle; } }
		internal SelectionStrategy SelectionStrategy { get; private set; }
		/// <summary>
		/// Virtual so a derived view can substitute its own controller; the base one copies rows of
		/// this view.
		/// </summary>
		protected virtual RowsClipboardController CreateClipboardController() {
			return new RowsClipboardController(this);
		}
		/// <summary>
		/// Lets AddingNewRow handlers supply the object. Otherwise it builds one of the list's
		/// element type, found from the list's int indexer, so that type needs a public
		/// parameterless constructor. For an ObservableCollection&lt;Product&gt; of three rows, a
		/// new Product is added, Add returns index 3, and that row becomes focused. This needs an
		/// attached control with a non-null ItemsSource.
		/// </summary>
		public void AddNewRow() {
			AddingNewEventArgs e = new AddingNewEventArgs();
			AddingNewRow?.Invoke(this, e);
			IList items = DataControl.ItemsSource;
			FocusedRowHandle = items.Add(e.NewObject ?? Activator.CreateInstance(items.GetType().GetProperty("Item", new[] { typeof(int) }).PropertyType));
		}
		internal void RaiseCanSelectRow(CanSelectRowEventArgs e) {
			// Handlers share one args object, so with several handlers the last to set
			// CanSelectRow decides.
			CanSelectRow?.Invoke(this, e);
		}
		internal void RaiseCanUnselectRow(CanUnselectRowEventArgs e) {
			CanUnselectRow?.Invoke(this, e);
		}
		internal void UpdateHasErrors() {
			// Rows not implementing IDataErrorInfo are skipped. With no control or no rows, the
			// flag is false.
			HasErrors = DataControl != null && DataControl.ItemsSource != null && DataControl.ItemsSource.OfType<IDataErrorInfo>().Any(HasError);
		}
		bool HasError(IDataErrorInfo row) {
			// The Rows flag checks the row-wide Error, and the Cells flag asks the row about each
			// column's field name. ErrorsWatchMode.Default sets neither bit, so like None it never
			// reports an error. With All, Coffee's Error text alone makes HasErrors true.
			return (ErrorsWatchMode.HasFlag(ErrorsWatchMode.Rows) && !string.IsNullOrEmpty(row.Error))
				|| (ErrorsWatchMode.HasFlag(ErrorsWatchMode.Cells) && DataControl.ColumnsCore.Any(column => !string.IsNullOrEmpty(row[column.FieldName])));
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if(e.Property == ShowSearchPanelModeProperty)
				ActualShowSearchPanel = ShowSearchPanelMode == ShowSearchPanelMode.Always;
			if(e.Property == ErrorsWatchModeProperty)
				UpdateHasErrors();
			if(e.Property == SelectedRowsSourceProperty && DataControl != null)
				DataControl.SelectedItems = (IList)e.NewValue;
			// Inherited properties, such as those owned by Control, have a different OwnerType and
			// raise no PropertyChanged.
			if(e.Property.OwnerType == typeof(DataViewBase))
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.Property.Name));
		}
	}
}
