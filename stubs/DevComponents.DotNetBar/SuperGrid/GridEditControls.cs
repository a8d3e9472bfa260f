// Stand-in for the cell editor controls of the DotNetBar SuperGrid (DevComponents.DotNetBar.SuperGrid): each formats
// its EditorCell's value for painting and, placed over the cell by SuperGridControl, edits it.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>What the grid asks of every editor type.</summary>
    internal interface IGridEditor
    {
        GridCell EditorCell { get; set; }
        string EditorFormattedValue { get; }
        object EditorValue { get; set; }
        bool EndEdit();
        bool CancelEdit();
        void CellKeyDown(KeyEventArgs e);
    }

    internal static class EditorHelper
    {
        public static string Format(GridCell cell) => cell == null ? "" : Convert.ToString(cell.Value is DBNull ? null : cell.Value);

        /// <summary>Base EndEdit/CancelEdit: the grid closes the editor, writing its value back on commit.</summary>
        public static bool End(IGridEditor ed, bool commit) => ed.EditorCell?.GridPanel.Grid?.CloseEditor(ed, commit) ?? true;

        /// <summary>Base CellKeyDown: F2 starts editing the cell.</summary>
        public static void KeyDown(IGridEditor ed, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) ed.EditorCell.BeginEdit(true, e);
        }

        public static TextBoxBase TextBoxOf(Control c) => c as TextBoxBase ?? c?.Controls.OfType<TextBoxBase>().FirstOrDefault();

        public static string HRef(string markup) => Regex.Match(markup ?? "", "<a\\s[^>]*href\\s*=\\s*[\"']?([^\"'>\\s]+)", RegexOptions.IgnoreCase) is var m && m.Success ? m.Groups[1].Value : null;

        /// <summary>An image (copied) or the image a byte[] holds; null for no or unreadable data.</summary>
        public static Image ToImage(object value)
        {
            if (value is Image img) return new Bitmap(img);
            if (!(value is byte[] bytes) || bytes.Length == 0) return null;
            try
            {
                using (var ms = new MemoryStream(bytes))
                using (var read = Image.FromStream(ms)) return new Bitmap(read);
            }
            catch (ArgumentException) { return null; }
        }
    }

    public class GridTextBoxXEditControl : TextBoxX, IGridEditor
    {
        public GridCell EditorCell { get; set; }
        public virtual string EditorFormattedValue => EditorHelper.Format(EditorCell);
        public virtual object EditorValue { get { return Text; } set { Text = EditorFormattedValue; } }
        public virtual bool EndEdit() => EditorHelper.End(this, true);
        public virtual bool CancelEdit() => EditorHelper.End(this, false);
        public virtual void CellKeyDown(KeyEventArgs e) => EditorHelper.KeyDown(this, e);
    }

    /// <summary>Shows the cell's text; an &lt;a href="..."&gt; in it is painted as a link, and a click on the cell raises MarkupLinkClick.</summary>
    public class GridLabelXEditControl : LabelX, IGridEditor
    {
        public GridCell EditorCell { get; set; }
        public virtual string EditorFormattedValue => EditorHelper.Format(EditorCell);
        public virtual object EditorValue { get { return Text; } set { Text = EditorFormattedValue; } }
        public virtual bool EndEdit() => EditorHelper.End(this, true);
        public virtual bool CancelEdit() => EditorHelper.End(this, false);
        public virtual void CellKeyDown(KeyEventArgs e) => EditorHelper.KeyDown(this, e);
        internal void RaiseMarkupLinkClick(string href) => OnMarkupLinkClick(new MarkupLinkClickEventArgs(href, href));
    }

    public class GridIntegerInputEditControl : IntegerInput, IGridEditor
    {
        public GridCell EditorCell { get; set; }
        public virtual string EditorFormattedValue => EditorHelper.Format(EditorCell);
        public virtual object EditorValue { get { return ValueObject; } set { ValueObject = value is DBNull ? null : value; } }
        public virtual bool EndEdit() => EditorHelper.End(this, true);
        public virtual bool CancelEdit() => EditorHelper.End(this, false);
        public virtual void CellKeyDown(KeyEventArgs e) => EditorHelper.KeyDown(this, e);
    }

    public class GridDoubleInputEditControl : DoubleInput, IGridEditor
    {
        public GridCell EditorCell { get; set; }
        public virtual string EditorFormattedValue => EditorHelper.Format(EditorCell);
        public virtual object EditorValue { get { return ValueObject; } set { ValueObject = value is DBNull ? null : value; } }
        public virtual bool EndEdit() => EditorHelper.End(this, true);
        public virtual bool CancelEdit() => EditorHelper.End(this, false);
        public virtual void CellKeyDown(KeyEventArgs e) => EditorHelper.KeyDown(this, e);
    }

    /// <summary>A double input for whole numbers.</summary>
    public class GridDoubleIntInputEditControl : GridDoubleInputEditControl
    {
        public GridDoubleIntInputEditControl() { DisplayFormat = "0"; }
    }

    /// <summary>Shows an Image or a byte[] holding one; it does not change the value.</summary>
    public class GridImageEditControl : PictureBox, IGridEditor
    {
        object value;
        public GridImageEditControl() { SizeMode = PictureBoxSizeMode.Zoom; }
        public GridCell EditorCell { get; set; }
        public virtual string EditorFormattedValue => "";
        public virtual object EditorValue
        {
            get { return value; }
            set { this.value = value; Image?.Dispose(); Image = EditorHelper.ToImage(value); }
        }
        public virtual bool EndEdit() => EditorHelper.End(this, true);
        public virtual bool CancelEdit() => EditorHelper.End(this, false);
        public virtual void CellKeyDown(KeyEventArgs e) => EditorHelper.KeyDown(this, e);
    }
}
