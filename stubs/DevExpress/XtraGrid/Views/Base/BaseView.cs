// Stand-in for DevExpress: the view base classes, and the events and arguments of the grid views.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    /// <summary>A view: a Component shown by its GridControl, not a Control.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return this.gridControl; }
            set { this.gridControl = value; }
        }

        /// <summary>The list shown: the DataView or DataTable bound.</summary>
        public object DataSource { get; protected set; }

        /// <summary>The control showing the view, placed by the GridControl.</summary>
        internal abstract Control Host { get; }

        /// <summary>Binds the view to a DataView, DataTable or null; an owned DataView is disposed when replaced.</summary>
        internal abstract void SetList(object source, bool owned);

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public abstract class ColumnView : BaseView
    {
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            this.RowHandle = rowHandle;
            this.Column = column;
            this.Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            this.PrevFocusedRowHandle = prevFocusedRowHandle;
            this.FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Raised for each data cell before it is painted: set Appearance's colours or font to change the cell.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            this.RowHandle = rowHandle;
            this.Column = column;
            this.CellValue = cellValue;
            this.DisplayText = displayText;
            this.Appearance = new AppearanceObject();
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>Raised when the focused row can't be saved; ErrorText starts as the data error's message.</summary>
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, DataRow row, Exception exception)
        {
            this.RowHandle = rowHandle;
            this.Row = row;
            this.Exception = exception;
            this.ErrorText = exception.Message;
            this.WindowCaption = Localizer.Active.GetLocalizedString(StringId.CaptionError);
            this.ExceptionMode = ExceptionMode.DisplayError;
        }

        public int RowHandle { get; private set; }
        public DataRow Row { get; private set; }
        public Exception Exception { get; private set; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
}
