/*
 * ComboBoxEx that drops message 0x20a unless EnableMouseWheel is true; every other message goes on
 * to the base WndProc.
 */
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace TalviNo
{
    //https://stackoverflow.com/questions/6865672/disable-disable-combobox-mouse-wheel-event-in-winforms
    public class ObratorComboBoxEx : ComboBoxEx
    {
        private bool _enableMouseWheel;
        public bool EnableMouseWheel
        {
            get { return _enableMouseWheel; }
            set { _enableMouseWheel = value; }
        }
        public ObratorComboBoxEx() : base() { }
    
        protected override void WndProc(ref Message m)
        {
            // Returning before base.WndProc means the control never handles the message.
            // EnableMouseWheel starts out false.
            if (m.Msg == 0x20a && !_enableMouseWheel)
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
