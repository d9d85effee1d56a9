/*
 * Declares part of a grid view control's public surface: dependency-property wrappers for
 * summaries, printing, the search panel, navigation, filtering, clipboard, error watching and the
 * view header, plus obsolete members that forward to internal routines. The wrappers keep no state
 * of their own and store values through GetValue and SetValue, so bindings and styles applied to
 * the registered property fields reach the same values that code reads here. Selection and
 * clipboard calls run from the obsolete public methods into internal Core methods, which get row
 * handles from the selection strategy and pass them to a clipboard controller that is created on
 * first use. ActualShowSearchPanel and HasErrors are written only inside the class through
 * property keys. Two events are routed through the element tree and three are plain events on the
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils.Serializing;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid.Native;
namespace DevExpress.Xpf.Grid {
	public abstract partial class DataViewBase : Control, ILogicalOwner, IInputElement, IColumnOwnerBase, Native.IConvertClonePropertyValue, DevExpress.Xpf.Printing.IPrintableControl, DevExpress.Xpf.Printing.IRightToLeftSupport, INotifyPropertyChanged {
		/// <summary>
		/// Satisfies INotifyPropertyChanged; it is separate from dependency property notification,
		/// so bindings to the wrappers below are updated by the dependency property system and not
		/// by this event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		[Description("Provides access to view commands.")]
		public DataViewCommandsBase Commands {
			// The setter is private, so only this class can replace the commands object, and
			// callers keep getting the same instance until it does.
			get;
			private set;
		}
		#region Dependency Properties
		[Category("Options View")]
		[Description("Gets or sets whether null values must be ignored when calculating data summaries. This is a dependency property.")]
		public bool SummariesIgnoreNullValues {
			// The getter unboxes the stored object, so the property must be registered as bool
			// with a non-null default; a null or differently typed value would make this cast
			// throw, and the same holds for every bool, int and enum wrapper below.
			get { return (bool)GetValue(SummariesIgnoreNullValuesProperty); }
			set { SetValue(SummariesIgnoreNullValuesProperty, value); }
		}
		[Category("Options Behavior")]
		public bool EnterMoveNextColumn {
			get { return (bool)GetValue(EnterMoveNextColumnProperty); }
			set { SetValue(EnterMoveNextColumnProperty, value); }
		}
		[Browsable(false), CloneDetailMode(Native.CloneDetailMode.Skip)]
		public IComparer<ColumnBase> ColumnChooserColumnsSortOrderComparer {
			// Reference-typed wrapper: a null stored value passes through this cast unchanged,
			// unlike the bool wrappers, so readers of the comparer can receive null.
			get { return (IComparer<ColumnBase>)GetValue(ColumnChooserColumnsSortOrderComparerProperty); }
			set { SetValue(ColumnChooserColumnsSortOrderComparerProperty, value); }
		}
		/// <summary>
		/// XtraSerializableProperty marks this value for DevExpress layout serialization, so it is
		/// written and restored with the saved layout, while options without the attribute, such as
		/// EnterMoveNextColumn, are left out.
		/// </summary>
		[Category("Options View"), XtraSerializableProperty]
		[Description("Gets or sets whether or not the Fixed Summary Panel is displayed within the grid. This is a dependency property.")]
		public bool ShowFixedTotalSummary {
			get { return (bool)GetValue(ShowFixedTotalSummaryProperty); }
			set { SetValue(ShowFixedTotalSummaryProperty, value); }
		}
		[Category("Options Copy")]
		[Description("Gets or sets whether to post values to a data source immediately after changing a cell value. This is a dependency property.")]
		public bool EnableImmediatePosting {
			get { return (bool)GetValue(EnableImmediatePostingProperty); }
			set { SetValue(EnableImmediatePostingProperty, value); }
		}
		[Category("Options Behavior")]
		[Description("Gets or sets whether an editor that did not pass validation can lose focus. This is a dependency property.")]
		public bool AllowLeaveInvalidEditor {
			get { return (bool)GetValue(AllowLeaveInvalidEditorProperty); }
			set { SetValue(AllowLeaveInvalidEditorProperty, value); }
		}
		[Category("Appearance ")]
		[Description("Gets or sets the style applied to individual text elements in the total summary items within a view. This is a dependency property.")]
		public Style TotalSummaryElementStyle {
			get { return (Style)GetValue(TotalSummaryElementStyleProperty); }
			set { SetValue(TotalSummaryElementStyleProperty, value); }
		}
		[Category("Appearance ")]
		[Description("Gets or sets the style applied to individual text elements in the fixed total summary item. This is a dependency property.")]
		public Style FixedTotalSummaryElementStyle {
			get { return (Style)GetValue(FixedTotalSummaryElementStyleProperty); }
			set { SetValue(FixedTotalSummaryElementStyleProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the template that defines the presentation of column headers when the grid is printed. This is a dependency property.")]
		public DataTemplate PrintHeaderTemplate {
			get { return (DataTemplate)GetValue(PrintHeaderTemplateProperty); }
			set { SetValue(PrintHeaderTemplateProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the style applied to all data cells when the grid is printed. This is a dependency property.")]
		public Style PrintCellStyle {
			get { return (Style)GetValue(PrintCellStyleProperty); }
			set { SetValue(PrintCellStyleProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the style applied to the row indents when the grid is printed. This is a dependency property.")]
		public Style PrintRowIndentStyle {
			get { return (Style)GetValue(PrintRowIndentStyleProperty); }
			set { SetValue(PrintRowIndentStyleProperty, value); }
		}
		[XtraSerializableProperty, Category("Options Print")]
		[Description("Gets or sets whether only the selected rows are printed/exported. This is a dependency property.")]
		public bool PrintSelectedRowsOnly {
			get { return (bool)GetValue(PrintSelectedRowsOnlyProperty); }
			set { SetValue(PrintSelectedRowsOnlyProperty, value); }
		}
		[XtraSerializableProperty, Category("Options Print")]
		[Description("Gets or sets whether the Summary Panel is printed. This is a dependency property.")]
		public bool PrintTotalSummary {
			get { return (bool)GetValue(PrintTotalSummaryProperty); }
			set { SetValue(PrintTotalSummaryProperty, value); }
		}
		[XtraSerializableProperty, Category("Options Print")]
		[Description("Gets or sets whether the Fixed Summary Panel is printed. This is a dependency property.")]
		public bool PrintFixedTotalSummary {
			get { return (bool)GetValue(PrintFixedTotalSummaryProperty); }
			set { SetValue(PrintFixedTotalSummaryProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the style applied to total summary items when the grid is printed. This is a dependency property.")]
		public Style PrintTotalSummaryStyle {
			get { return (Style)GetValue(PrintTotalSummaryStyleProperty); }
			set { SetValue(PrintTotalSummaryStyleProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the style applied to summary items displayed within the Fixed Summary Panel when the grid is printed. This is a dependency property.")]
		public Style PrintFixedTotalSummaryStyle {
			get { return (Style)GetValue(PrintFixedTotalSummaryStyleProperty); }
			set { SetValue(PrintFixedTotalSummaryStyleProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the template that defines the Summary Panel's presentation when the grid is printed. This is a dependency property.")]
		public DataTemplate PrintFooterTemplate {
			get { return (DataTemplate)GetValue(PrintFooterTemplateProperty); }
			set { SetValue(PrintFooterTemplateProperty, value); }
		}
		[Category("Appearance Print")]
		[Description("Gets or sets the template that defines the Fixed Summary Panel's presentation when the grid is printed. This is a dependency property.")]
		public DataTemplate PrintFixedFooterTemplate {
			get { return (DataTemplate)GetValue(PrintFixedFooterTemplateProperty); }
			set { SetValue(PrintFixedFooterTemplateProperty, value); }
		}
		/// <summary>
		/// Internal accessor over the helper field, so code in this assembly can reach the helper
		/// without any public exposure.
		/// </summary>
		internal FixedSummariesHelper FixedSummariesHelper { get { return fixedSummariesHelper; } }
		[Category("Layout")]
		public IList<GridTotalSummaryData> FixedSummariesLeft { get { return fixedSummariesLeft; } }
		[Category("Layout")]
		public IList<GridTotalSummaryData> FixedSummariesRight { get { return fixedSummariesRight; } }
		/// <summary>
		/// The base view always answers false; a derived view overrides this to force column names
		/// to be shown in total summary text.
		/// </summary>
		protected internal virtual bool ForceShowTotalSummaryColumnName { get { return false; } }
		#endregion
		#region Obsolete
		[Category("Options Selection"), CloneDetailMode(Native.CloneDetailMode.Skip), Obsolete("Use the DataControlBase.SelectedItems property instead")]
		public IList SelectedRowsSource {
			// Still a real dependency property despite the Obsolete mark, so existing bindings to
			// it keep storing and reading values.
			get { return (IList)GetValue(SelectedRowsSourceProperty); }
			set { SetValue(SelectedRowsSourceProperty, value); }
		}
		[Browsable(false), Obsolete("Use the DataControlBase.SelectedItems property instead")]
		public IList SelectedRows {
			// Forwards to the data control's selection collection; when the view is not yet
			// attached to a data control there is no collection to return, so callers get null
			// rather than an empty list.
			get {
				if (DataControl != null) {
					return DataControl.SelectedItems;
				}
				return null;
			}
		}
		[Obsolete("Use the DataControlBase.GetSelectedRowHandles method instead"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public virtual int[] GetSelectedRowHandles() {
			return GetSelectedRowHandlesCore();
		}
		internal int[] GetSelectedRowHandlesCore() {
			// The selection strategy owns the answer, so the handles returned here follow whatever
			// selection mode that strategy implements.
			return SelectionStrategy.GetSelectedRows();
		}
		#endregion
		//SearchPanel
		#region Dependency Properties
		[XtraSerializableProperty, Category("Search Panel"), CloneDetailMode(Native.CloneDetailMode.Skip)]
		[Description("Gets or sets whether on not to display the Close button within the Search Panel.")]
		public bool ShowSearchPanelCloseButton {
			get { return (bool)GetValue(ShowSearchPanelCloseButtonProperty); }
			set { SetValue(ShowSearchPanelCloseButtonProperty, value); }
		}
		[XtraSerializableProperty, Category("Search Panel"), CloneDetailMode(Native.CloneDetailMode.Skip)]
		[Description("Gets or sets the type of the comparison operator used to create filter conditions. This is a dependency property.")]
		public DevExpress.Data.Filtering.FilterCondition SearchPanelFindFilter {
			// Fully qualified because FilterCondition lives in the data filtering namespace, which
			// the file's using directives do not import.
			get { return (DevExpress.Data.Filtering.FilterCondition)GetValue(SearchPanelFindFilterProperty); }
			set { SetValue(SearchPanelFindFilterProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel"), GridUIProperty]
		[Description("Gets or sets the search string specified within the Search Panel. This is a dependency property.")]
		public string SearchString {
			// A string cast accepts null, so an unset or cleared search string reads back as null,
			// not as an exception.
			get { return (string)GetValue(SearchStringProperty); }
			set { SetValue(SearchStringProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether to highlight search results within located records. This is a dependency property.")]
		public bool SearchPanelHighlightResults {
			get { return (bool)GetValue(SearchPanelHighlightResultsProperty); }
			set { SetValue(SearchPanelHighlightResultsProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether or not to display the Find button within the Search Panel.")]
		public bool ShowSearchPanelFindButton {
			get { return (bool)GetValue(ShowSearchPanelFindButtonProperty); }
			set { SetValue(ShowSearchPanelFindButtonProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether data searching starts automatically, or must be started manually. This is a dependency property.")]
		public Editors.FindMode SearchPanelFindMode {
			get { return (Editors.FindMode)GetValue(SearchPanelFindModeProperty); }
			set { SetValue(SearchPanelFindModeProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether or not a button used to invoke the MRU search dropdown list is displayed within the Search Panel. This is a dependency property.")]
		public bool ShowSearchPanelMRUButton {
			get { return (bool)GetValue(ShowSearchPanelMRUButtonProperty); }
			set { SetValue(ShowSearchPanelMRUButtonProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether the grid displays only those records that match the search criteria. This is a dependency property.")]
		public bool SearchPanelAllowFilter {
			get { return (bool)GetValue(SearchPanelAllowFilterProperty); }
			set { SetValue(SearchPanelAllowFilterProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets the logical operator type (AND or OR).")]
		public Editors.CriteriaOperatorType SearchPanelCriteriaOperatorType {
			get { return (Editors.CriteriaOperatorType)GetValue(SearchPanelCriteriaOperatorTypeProperty); }
			set { SetValue(SearchPanelCriteriaOperatorTypeProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets the field names against which searches are performed by the Search Panel. This is a dependency property.")]
		public string SearchColumns {
			get { return (string)GetValue(SearchColumnsProperty); }
			set { SetValue(SearchColumnsProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether or not the search string is cleared when closing the Search Panel. This is a dependency property.")]
		public bool SearchPanelClearOnClose {
			get { return (bool)GetValue(SearchPanelClearOnCloseProperty); }
			set { SetValue(SearchPanelClearOnCloseProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets a value that specifies when the Search Panel is displayed.")]
		public ShowSearchPanelMode ShowSearchPanelMode {
			get { return (ShowSearchPanelMode)GetValue(ShowSearchPanelModeProperty); }
			set { SetValue(ShowSearchPanelModeProperty, value); }
		}
		[XtraSerializableProperty, Core.Serialization.XtraResetProperty(Core.Serialization.ResetPropertyMode.WithoutEditor)]
		[Description("Gets whether the Search Panel is displayed within a View. This is a dependency property.")]
		public bool ActualShowSearchPanel {
			get { return (bool)GetValue(ActualShowSearchPanelProperty); }
			// The private setter writes through the property key, which makes this a read-only
			// dependency property: outside code can read and bind to it, but only this class can
			// change it.
			private set { this.SetValue(ActualShowSearchPanelPropertyKey, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets the amount of time in milliseconds, after which a data search is initiated (in an automatic find mode). This is a dependency property.")]
		public int SearchDelay {
			get { return (int)GetValue(SearchDelayProperty); }
			set { SetValue(SearchDelayProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets whether on not the MRU search dropdown is automatically invoked when typing within the Search box. This is a dependency property.")]
		public bool? SearchPanelImmediateMRUPopup {
			// Nullable bool, so null is stored as a third value distinct from false, and the
			// getter can return it.
			get { return (bool?)GetValue(SearchPanelImmediateMRUPopupProperty); }
			set { SetValue(SearchPanelImmediateMRUPopupProperty, value); }
		}
		[XtraSerializableProperty, CloneDetailMode(Native.CloneDetailMode.Skip), Category("Search Panel")]
		[Description("Gets or sets the Search Panel's alignment. This is a dependency property.")]
		public System.Windows.HorizontalAlignment SearchPanelHorizontalAlignment {
			get { return (System.Windows.HorizontalAlignment)GetValue(SearchPanelHorizontalAlignmentProperty); }
			set { SetValue(SearchPanelHorizontalAlignmentProperty, value); }
		}
		[Browsable(false)]
		public bool ShouldSerializeSearchPanelImmediateMRUPopup(System.Windows.Markup.XamlDesignerSerializationManager manager) {
			return false;
		}
		#endregion
		#region Options
		[Category("Options Behavior")]
		[Description("Gets or sets a value that specifies which buttons are displayed by the data navigator.")]
		public NavigatorButtonType DataNavigatorButtons {
			get { return (NavigatorButtonType)GetValue(DataNavigatorButtonsProperty); }
			set { SetValue(DataNavigatorButtonsProperty, value); }
		}
		#endregion
		#region OptionsFilter
		[Category("Options Filter")]
		[Description("Gets or sets the delay in milliseconds, after which data filtering is initiated (if automatic search mode is active).")]
		public int FilterRowDelay {
			// The getter unboxes to int, so the registered default and any assigned value must be
			// an int.
			get { return (int)GetValue(FilterRowDelayProperty); }
			set { SetValue(FilterRowDelayProperty, value); }
		}
		#endregion
		#region OptionsClipboard
		[Category("Options Copy")]
		[Description("Gets or sets with which formats (RTF, HTML, Biff8(xls), CSV, Text, UnicodeText) the data copied from this Grid Control should be compatible.This is a dependency property.")]
		public ClipboardCopyOptions ClipboardCopyOptions {
			get { return (ClipboardCopyOptions)GetValue(ClipboardCopyOptionsProperty); }
			set { SetValue(ClipboardCopyOptionsProperty, value); }
		}
		[Category("Conditional Formatting")]
		[Description("Specifies whether or not the grid cell data should be copied together with the format settings.This is a dependency property.")]
		public ClipboardMode ClipboardMode {
			get { return (ClipboardMode)GetValue(ClipboardModeProperty); }
			set { SetValue(ClipboardModeProperty, value); }
		}
		#endregion
		#region ErrorWatchModes
		[Description("Gets whether there is any error in a grid's view. This is a dependency property.")]
		public bool HasErrors {
			get { return (bool)GetValue(HasErrorsProperty); }
			// Like ActualShowSearchPanel, this is set only through its key from inside the class,
			// so outside code observes error state but cannot clear or raise it.
			private set { SetValue(HasErrorsPropertyKey, value); }
		}
		[Description("Gets or sets which type of errors the grid control should detect during the initial data loading.")]
		public ErrorsWatchMode ErrorsWatchMode {
			get { return (ErrorsWatchMode)GetValue(ErrorsWatchModeProperty); }
			set { SetValue(ErrorsWatchModeProperty, value); }
		}
		#endregion
		[Category("Appearance ")]
		[Description("Gets or sets the template that defines the presentation of data cell tooltips. This is a dependency property.")]
		public DataTemplate CellToolTipTemplate {
			get { return (DataTemplate)GetValue(CellToolTipTemplateProperty); }
			set { SetValue(CellToolTipTemplateProperty, value); }
		}
		#region Header Properties
		[XtraSerializableProperty, Category("Appearance ")]
		[Description("Gets or sets the view's header. This is a dependency property.")]
		public object Header {
			// Typed as object, so no cast is needed and any content, including null, can be stored
			// and returned.
			get { return GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}
		[XtraSerializableProperty, Category("Appearance ")]
		[Description("Gets or sets the header's position. This is a dependency property.")]
		public HeaderPosition HeaderPosition {
			// The explicit this qualifier makes no difference; it calls the same GetValue as the
			// other wrappers.
			get { return (HeaderPosition)this.GetValue(HeaderPositionProperty); }
			set { SetValue(HeaderPositionProperty, value); }
		}
		[XtraSerializableProperty, Category("Appearance ")]
		[Description("")]
		public HorizontalAlignment HeaderHorizontalAlignment {
			get { return (HorizontalAlignment)this.GetValue(HeaderHorizontalAlignmentProperty); }
			set { SetValue(HeaderHorizontalAlignmentProperty, value); }
		}
		#endregion
		#region Clipboard Handlers
		protected internal RowsClipboardController ClipboardController {
			get {
				// The controller is built on the first access and cached in the field, so each
				// later copy reuses the same controller instance.
				if (clipboardController == null) {
					clipboardController = CreateClipboardController();
				}
				return clipboardController;
			}
		}
		[Obsolete("Use the DataControlBase.CopySelectedItemsToClipboard method instead"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void CopySelectedRowsToClipboard() {
			CopySelectedRowsToClipboardCore();
		}
		internal void CopySelectedRowsToClipboardCore() {
			// Reuses the internal selection path, so the copied rows are exactly the handles the
			// selection strategy reports at call time.
			ClipboardController.CopyRowsToClipboard(GetSelectedRowHandlesCore());
		}
		[Obsolete("Use the DataControlBase.CopyCurrentItemToClipboard method instead"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public virtual void CopyFocusedRowToClipboard() {
			CopyFocusedRowToClipboardCore();
		}
		internal void CopyFocusedRowToClipboardCore() {
			List<int> rowHandles = new List<int>();
			// When the focused handle is invalid the list stays empty, so the controller receives
			// zero rows; with a valid focused handle of, say, 5, it receives the one-item list
			// [5].
			if (!IsInvalidFocusedRowHandle)
				rowHandles.Add(FocusedRowHandle);
			// The controller always receives a list here, never null, even when nothing is
			// focused.
			ClipboardController.CopyRowsToClipboard(rowHandles);
		}
		[Obsolete("Use the DataControlBase.CopyRowsToClipboard method instead"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void CopyRowsToClipboard(IEnumerable<int> rows) {
			CopyRowsToClipboardCore(rows);
		}
		internal void CopyRowsToClipboardCore(IEnumerable<int> rows) {
			// Passes the caller's sequence straight through; which handles are valid and in what
			// order they are copied is left to the controller.
			ClipboardController.CopyRowsToClipboard(rows);
		}
		#endregion
		/// <summary>
		/// Routed event: handlers are stored through AddHandler on the static event field, so the
		/// event can travel the element tree and be handled by ancestors of the view.
		/// </summary>
		public event GridMenuEventHandler ShowGridMenu { add { AddHandler(ShowGridMenuEvent, value); } remove { RemoveHandler(ShowGridMenuEvent, value); } }
		public event ColumnHeaderClickEventHandler ColumnHeaderClick { add { AddHandler(ColumnHeaderClickEvent, value); } remove { RemoveHandler(ColumnHeaderClickEvent, value); } }
		/// <summary>
		/// Plain field-like events: handlers attach only to this view instance and are not routed
		/// through the element tree like ShowGridMenu and ColumnHeaderClick.
		/// </summary>
		public event System.ComponentModel.AddingNewEventHandler AddingNewRow;
		public event CanSelectRowEventHandler CanSelectRow;
		public event CanUnselectRowEventHandler CanUnselectRow;
	}
}
