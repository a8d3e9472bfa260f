// Stands in for DotNetBar's numeric editors DoubleInput and IntegerInput and their button settings
// (DevComponents.Editors): a text box for a number that may be empty, kept within MinValue..MaxValue, shown in
// DisplayFormat, with optional spin and clear buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        bool visible;
        string text;

        internal event Action Changed;

        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(); } }
        /// <summary>
        /// Shortcut is only stored in this stub, so no key presses the button. In DotNetBar it is
        /// the keyboard shortcut that triggers the button.
        /// </summary>
        public eShortcut Shortcut { get; set; }
        public Color SymbolColor { get; set; }
    }

    /// <summary>What DoubleInput and IntegerInput share; the value is held as a double, or null when empty.</summary>
    public abstract class NumericInputBase : UserControl, ISupportInitialize
    {
        readonly TextBox box = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
        readonly SpinButtons spin = new SpinButtons { Dock = DockStyle.Right, Width = 15, Visible = false };
        readonly Button clear = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u00d7", Visible = false, TabStop = false };
        double? current;
        double min, max;
        bool allowEmpty = true, initializing, showingText;
        string displayFormat;

        protected NumericInputBase(double min, double max)
        {
            this.min = min;
            this.max = max;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            Controls.Add(box);
            Controls.Add(clear);
            Controls.Add(spin);
            box.TextChanged += Box_TextChanged;
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { Spin(e.KeyCode == Keys.Up ? 1 : -1); e.Handled = true; }
            };
            box.Leave += (s, e) => ShowText();
            spin.Spin += Spin;
            clear.Click += (s, e) =>
            {
                var ce = new CancelEventArgs();
                ButtonClearClick?.Invoke(this, ce);
                if (!ce.Cancel) ValueObject = null;
            };
            ButtonClear.Changed += () => { clear.Visible = ButtonClear.Visible; clear.ForeColor = ButtonClear.SymbolColor.IsEmpty ? ForeColor : ButtonClear.SymbolColor; };
        }

        public event EventHandler ValueChanged;
        public event EventHandler ValueObjectChanged;
        public event CancelEventHandler ButtonClearClick;

        /// <summary>
        /// ButtonFreeText is never wired to a control here, so making it visible shows nothing.
        /// DotNetBar shows a button that switches the input to free-text entry.
        /// </summary>
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool InputMouseWheelEnabled { get; set; }
        /// <summary>
        /// Both wheel settings are only stored and never read in this stub, so the mouse wheel
        /// never changes the value. In DotNetBar, MouseWheelValueChangeEnabled lets the wheel step
        /// the value.
        /// </summary>
        public bool MouseWheelValueChangeEnabled { get; set; }

        /// <summary>The value (a boxed double or int), or null when the input is empty. DBNull counts as null.</summary>
        [Bindable(true)]
        public object ValueObject
        {
            get { return current.HasValue ? Box(current.Value) : null; }
            set { SetCurrent(value == null || value is DBNull ? (double?)null : Convert.ToDouble(value, CultureInfo.CurrentCulture)); }
        }

        /// <summary>When false, an empty value becomes 0.</summary>
        public bool AllowEmptyState
        {
            get { return allowEmpty; }
            set { allowEmpty = value; if (!value && current == null) SetCurrent(0); }
        }

        public string DisplayFormat { get { return displayFormat; } set { displayFormat = value; ShowText(); } }

        public bool ShowUpDown { get { return spin.Visible; } set { spin.Visible = value; } }

        /// <summary>Typing is blocked; the spin buttons and arrow keys still change the value.</summary>
        public bool IsInputReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }

        protected double? Current => current;
        protected double Step { get; set; } = 1;
        protected double Min { get { return min; } set { min = value; if (current < min) SetCurrent(min); } }
        protected double Max { get { return max; } set { max = value; if (current > max) SetCurrent(max); } }

        protected abstract object Box(double value);
        protected virtual double Normalize(double value) => value;

        protected void SetCurrent(double? value)
        {
            if (value == null && !allowEmpty) value = 0;
            if (value.HasValue)
            {
                value = Normalize(value.Value);
                if (!initializing) value = Math.Max(min, Math.Min(max, value.Value));
            }
            if (value == current) return;
            current = value;
            if (!showingText) ShowText();
            ValueObjectChanged?.Invoke(this, EventArgs.Empty);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void ShowText()
        {
            bool was = showingText;
            showingText = true;
            box.Text = current.HasValue ? ((IFormattable)Box(current.Value)).ToString(displayFormat, CultureInfo.CurrentCulture) : "";
            showingText = was;
        }

        /// <summary>Typing changes the value at once; text that is no number leaves it, an empty box empties it.</summary>
        void Box_TextChanged(object sender, EventArgs e)
        {
            if (showingText) return;
            showingText = true;
            string text = box.Text.Trim();
            if (text.Length == 0) { if (allowEmpty) SetCurrent(null); }
            else if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double v)) SetCurrent(v);
            showingText = false;
        }

        void Spin(int direction)
        {
            if (Enabled) SetCurrent((current ?? 0) + direction * Step);
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            if (current.HasValue) SetCurrent(current);
        }

        sealed class SpinButtons : Control
        {
            public event Action<int> Spin;

            public SpinButtons() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.ResizeRedraw, true); }

            protected override void OnPaint(PaintEventArgs e)
            {
                int half = Height / 2;
                ControlPaint.DrawScrollButton(e.Graphics, 0, 0, Width, half, ScrollButton.Up, Enabled ? ButtonState.Normal : ButtonState.Inactive);
                ControlPaint.DrawScrollButton(e.Graphics, 0, half, Width, Height - half, ScrollButton.Down, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Spin?.Invoke(e.Y < Height / 2 ? 1 : -1);
            }
        }
    }

    public class DoubleInput : NumericInputBase
    {
        public DoubleInput() : base(double.MinValue, double.MaxValue) { }

        public double Value { get { return Current ?? 0; } set { SetCurrent(value); } }
        public double MinValue { get { return Min; } set { Min = value; } }
        public double MaxValue { get { return Max; } set { Max = value; } }
        public double Increment { get { return Step; } set { Step = value; } }

        protected override object Box(double value) => value;
    }

    public class IntegerInput : NumericInputBase
    {
        public IntegerInput() : base(int.MinValue, int.MaxValue) { }

        public int Value { get { return (int)(Current ?? 0); } set { SetCurrent(value); } }
        public int MinValue { get { return (int)Min; } set { Min = value; } }
        public int MaxValue { get { return (int)Max; } set { Max = value; } }

        protected override object Box(double value) => (int)value;
        protected override double Normalize(double value) => Math.Round(value);
    }
}
