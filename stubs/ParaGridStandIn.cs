/*
 * Plain stand-in for the grid control (ParaGridClass), a COM server of the host program that these
 * machines lack. It keeps what the grid is told per cell, row and column, is a connection point
 * container for _IGridEvents, and plays what a user does (Edit, Enter, Leave, ClickColumn,
 * ClickRow, DoubleClick, ChangeSelection) through the advised sinks. It draws nothing.
 */
using System;
using System.Collections.Generic;
using CalleTec;

namespace Stubs
{
    public class ParaGridStandIn : ConnectionPointContainer, IParaGrid
    {
        class Cell
        {
            public string Text = "";
            public bool Enabled = true;
            public uint Foreground;
            public uint Background;
            public stdole.IFontDisp Font;
            public GridCell Object;
        }

        Dictionary<(int Row, int Col), Cell> cells = new Dictionary<(int Row, int Col), Cell>();
        Dictionary<int, string> captions = new Dictionary<int, string>();
        Dictionary<int, int> rowHeights = new Dictionary<int, int>();
        Dictionary<int, int> columnWidths = new Dictionary<int, int>();
        stdole.IFontDisp font;

        public ParaGridStandIn()
        {
            Events = AddConnectionPoint(typeof(_IGridEvents));
        }

        /// <summary>Registers the stand-in for ParaGridClass's CLSID.</summary>
        public static void Register() => ComHost.Register(typeof(ParaGridClass).GUID, () => new ParaGridStandIn());

        public ConnectionPoint Events { get; }

        /// <summary>The selected rows; every row when SelectAllCells was the last selection.</summary>
        public ISet<int> SelectedRows { get; private set; } = new HashSet<int>();

        public bool AllCellsSelected { get; private set; }

        public string Caption(int row) => captions.TryGetValue(row, out string caption) ? caption : "";

        Cell At(int row, int col)
        {
            if (!cells.TryGetValue((row, col), out Cell cell))
                cells[(row, col)] = cell = new Cell();
            return cell;
        }

        static Dictionary<TKey, TValue> Renumber<TKey, TValue>(Dictionary<TKey, TValue> map, Func<TKey, TKey?> renumber) where TKey : struct
        {
            var result = new Dictionary<TKey, TValue>();
            foreach (var pair in map)
            {
                TKey? key = renumber(pair.Key);
                if (key.HasValue)
                    result[key.Value] = pair.Value;
            }
            return result;
        }

        public void let_Font(stdole.IFontDisp ppFont) => font = ppFont;
        public string get_Text(int Row, int Col) => cells.TryGetValue((Row, Col), out Cell cell) ? cell.Text : "";
        public void set_Text(int Row, int Col, string pVal) => At(Row, Col).Text = pVal;

        public void InsertRow(int Row, string caption)
        {
            cells = Renumber(cells, k => k.Row >= Row ? (k.Row + 1, k.Col) : k);
            captions = Renumber(captions, r => r >= Row ? r + 1 : r);
            rowHeights = Renumber(rowHeights, r => r >= Row ? r + 1 : r);
            captions[Row] = caption;
        }

        public void DeleteRow(int Row)
        {
            cells = Renumber(cells, k => k.Row == Row ? null : k.Row > Row ? (k.Row - 1, k.Col) : k);
            captions = Renumber(captions, r => r == Row ? null : r > Row ? r - 1 : r);
            rowHeights = Renumber(rowHeights, r => r == Row ? null : r > Row ? r - 1 : r);
        }

        public void DeleteColumn(int Col)
        {
            cells = Renumber(cells, k => k.Col == Col ? null : k.Col > Col ? (k.Row, k.Col - 1) : k);
            columnWidths = Renumber(columnWidths, c => c == Col ? null : c > Col ? c - 1 : c);
        }

        public int get_RowHeight(int nRow) => rowHeights.TryGetValue(nRow, out int height) ? height : 0;
        public void set_RowHeight(int nRow, int pVal) => rowHeights[nRow] = pVal;
        public int get_ColumnWidth(int Col) => columnWidths.TryGetValue(Col, out int width) ? width : 0;
        public void set_ColumnWidth(int Col, int pVal) => columnWidths[Col] = pVal;
        public stdole.IFontDisp get_CellFont(int Row, int Col) => At(Row, Col).Font ?? font;
        public void set_CellFont(int Row, int Col, stdole.IFontDisp pVal) => At(Row, Col).Font = pVal;
        public bool get_CellEnabled(int Row, int Col) => At(Row, Col).Enabled;
        public void set_CellEnabled(int Row, int Col, bool pVal) => At(Row, Col).Enabled = pVal;
        public uint get_CellFgColor(int Row, int Col) => At(Row, Col).Foreground;
        public void set_CellFgColor(int Row, int Col, uint pVal) => At(Row, Col).Foreground = pVal;
        public uint get_CellBgColor(int Row, int Col) => At(Row, Col).Background;
        public void set_CellBgColor(int Row, int Col, uint pVal) => At(Row, Col).Background = pVal;
        public GridCell get_Cell(int Row, int Col) => At(Row, Col).Object;
        public void set_Cell(int Row, int Col, GridCell pVal) => At(Row, Col).Object = pVal;

        public void SelectRow(int Row)
        {
            SelectedRows = new HashSet<int> { Row };
            AllCellsSelected = false;
        }

        public void SelectAllCells() => AllCellsSelected = true;

        // Nothing is drawn, so there is nothing to size, refresh or configure.
        public void AutoSize() { }
        public void AutosizeColumn(int Col) { }
        public void AutosizeRow(int Row) { }
        public void SimpleConf() { }
        public void Refresh() { }

        List<_IGridEvents> Sinks => Events.Sinks<_IGridEvents>();

        /// <summary>
        /// A user types text into a cell: BeforeEdit may cancel; ValidateEdit may cancel, which
        /// brings the old text back; AfterEdit follows an edit that stands. Tells whether it stands.
        /// </summary>
        public bool Edit(int row, int col, string text)
        {
            bool cancel = false;
            foreach (var sink in Sinks)
                sink.BeforeEdit(row, col, ref cancel);
            if (cancel)
                return false;
            string old = get_Text(row, col);
            set_Text(row, col, text);
            foreach (var sink in Sinks)
                sink.ValidateEdit(row, col, ref cancel);
            if (cancel)
            {
                set_Text(row, col, old);
                return false;
            }
            foreach (var sink in Sinks)
                sink.AfterEdit(row, col);
            return true;
        }

        public void Enter(int row, int col) => Sinks.ForEach(sink => sink.EnterCell(row, col));
        public void Leave(int row, int col) => Sinks.ForEach(sink => sink.LeaveCell(row, col));
        public void ClickColumn(int col) => Sinks.ForEach(sink => sink.ColumnClick(col));
        public void ClickRow(int row) => Sinks.ForEach(sink => sink.RowClick(row));
        public void DoubleClick(int row, int col) => Sinks.ForEach(sink => sink.CellDblClick(row, col));

        /// <summary>A user selects a row: SelChanging, the new selection, SelChanged.</summary>
        public void ChangeSelection(int row)
        {
            Sinks.ForEach(sink => sink.SelChanging());
            SelectRow(row);
            Sinks.ForEach(sink => sink.SelChanged());
        }
    }
}
