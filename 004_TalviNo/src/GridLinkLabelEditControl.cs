/*
 * Grid cell editor that shows markup links and opens a clicked link's HRef through Process.Start.
 * A key press switches the cell to the nested text box editor. When that edit ends or is
 * cancelled, the cell's editor type is set back to null so the default editor shows again.
 */
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;

namespace TalviNo
{
    public class GridLinkLabelEditControl : GridLabelXEditControl
    {
        public GridLinkLabelEditControl() : base()
        {
            MarkupLinkClick += new MarkupLinkClickEventHandler(MyGridLabelXEditControlMarkupLinkClick);
        }


        void MyGridLabelXEditControlMarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.HRef));
        }

        public override void CellKeyDown(KeyEventArgs e)
        {
            // This has to be set before BeginEdit so the edit opens in the text box, and the key
            // event is passed along to it.
            EditorCell.EditorType = typeof(MyGridTextBoxXEditControl);
            EditorCell.BeginEdit(true, e);
        }

        private class MyGridTextBoxXEditControl : GridTextBoxXEditControl
        {
            /// <summary>
            /// Any end of edit, failed or successful, puts the cell back to its default editor type,
            /// so the link label shows again.
            /// </summary>
            public override bool EndEdit()
            {
                if (!base.EndEdit())
                {
                    EditorCell.EditorType = null;
                    return false;
                }
                EditorCell.EditorType = null;
                return true;
            }

            /// <summary>
            /// Always returns false, whatever the base call did.
            /// </summary>
            public override bool CancelEdit()
            {
                base.CancelEdit();
                EditorCell.EditorType = null;
                return false;
            }
        }
    }
}
