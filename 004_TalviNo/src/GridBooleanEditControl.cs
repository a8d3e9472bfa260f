/*
 * Shows a grid cell's boolean value in a text box editor as one of three settable strings:
 * StringTrue, StringFalse, or StringNull when the value is null or DBNull.
 */
using DevComponents.DotNetBar.SuperGrid;
using System;

namespace TalviNo
{
    public class GridBooleanEditControl : GridTextBoxXEditControl
    {
        public string StringTrue { get; set; }
        public string StringFalse { get; set; }
        public string StringNull { get; set; }

        /// <summary>
        /// The defaults are "Ja", "Nein" and "-". Each can be replaced after construction.
        /// </summary>
        public GridBooleanEditControl()
        {
            StringTrue = "Ja";
            StringFalse = "Nein";
            StringNull = "-";

        }
        public override string EditorFormattedValue
        {
            get
            {
                // Starts from the null text, so both null and DBNull fall through to it.
                string strRetVal = StringNull;
                if (EditorCell.Value != null && EditorCell.Value != DBNull.Value)
                {
                    // Any other value is unboxed as bool here.
                    if ((bool)EditorCell.Value == true)
                    {
                        strRetVal = StringTrue;
                    }
                    else
                    {
                        strRetVal = StringFalse;
                    }
                }
                return strRetVal;
            }
        }
    }
}
