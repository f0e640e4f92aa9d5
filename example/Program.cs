using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZalbeNix.Common.Controls.FileList;

namespace ZalbeNix.Example
{
    /// <summary>
    /// The caller's part: lists the folder given as the first argument with one column of each type.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            grid.Columns.AddRange(new FileKindColumn(), new FileNameColumn(), new FileExtensionColumn(),
                new FileSizeColumn(), new FileUpdateDateColumn(), new PathColumn());
            // Programmatic stops the grid's own text sort on header click, so only the IComparer
            // below orders the rows.
            foreach (DataGridViewColumn column in grid.Columns)
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Folders are wrapped in FileInfo too; the columns tell them apart.
            foreach (string path in Directory.GetFileSystemEntries(args[0]))
                Show(grid.Rows[grid.Rows.Add()], new FileInfo(path));

            grid.CellEndEdit += (sender, e) =>
            {
                DataGridViewRow row = grid.Rows[e.RowIndex];
                AFileListColumn column = (AFileListColumn)grid.Columns[e.ColumnIndex];
                // An edit may rename the entry, so every cell is refreshed from the returned
                // FileInfo. A cleared cell arrives as null and is passed on as "".
                Show(row, column.ValueChanged((FileInfo)row.Tag, row.Cells[e.ColumnIndex].Value as string ?? ""));
            };

            // Mono's DataGridView never raises SortCompare, so the rows are sorted through an IComparer.
            int sorted = -1, order = 1;
            grid.ColumnHeaderMouseClick += (sender, e) =>
            {
                // Clicking the sorted column again reverses the order; a new column starts
                // ascending.
                order = e.ColumnIndex == sorted ? -order : 1;
                sorted = e.ColumnIndex;
                AFileListColumn column = (AFileListColumn)grid.Columns[sorted];
                grid.Sort(Comparer<object>.Create((a, b) => order * column.SortCompare(
                    ((DataGridViewRow)a).Cells[sorted].Value as string, ((DataGridViewRow)b).Cells[sorted].Value as string)));
            };

            Form form = new Form { Text = Path.GetFullPath(args[0]), Width = 900, Height = 300 };
            form.Controls.Add(grid);
            Application.Run(form);
        }

        private static void Show(DataGridViewRow row, FileInfo file)
        {
            // Tag holds the entry so CellEndEdit can get it back.
            row.Tag = file;
            foreach (AFileListColumn column in row.DataGridView.Columns)
                row.Cells[column.Index].Value = column.ToString(file);
        }
    }
}
