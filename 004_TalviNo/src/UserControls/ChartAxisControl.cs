/*
 * Lets the user enter minimum, maximum and tick interval for a chart's X and Y axes and confirm
 * them with a button. Each value property reads and writes its DoubleInput directly, and the
 * backing fields only cache the last value read or written, so the inputs stay the source of
 * truth. On confirm, btnOK_Click puts each axis's min and max in ascending order and only then
 * raises SetClicked, so a handler reading the properties gets ordered ranges. The two MinMinVal
 * properties move the lower bound of the min inputs.
 */
using System;

namespace TalviNo.UserControls
{
    public partial class ChartAxisControl : System.Windows.Forms.UserControl
    {
        #region Members
        /// <summary>
        /// Cached copies of the input values; each getter refreshes its field from the control
        /// before returning it, and nothing else reads these fields.
        /// </summary>
        private double dblXAxisMin;
        private double dblXAxisMax;
        private double dblXAxisInterval;
        private double dblYAxisMin;
        private double dblYAxisMax;
        private double dblYAxisInterval;
        /// <summary>
        /// Cached lower bounds of the X and Y min inputs, refreshed from the controls' MinValue on
        /// every get.
        /// </summary>
        private double dblXAxisMinMinVal;
        private double dblYAxisMinMinVal;
        /// <summary>
        /// Unlike the value caches, these fields are what the getters return; they start true,
        /// matching the inputs, which the designer leaves enabled, and change only through the
        /// setters.
        /// </summary>
        private bool bXAxisIntervalEnabled = true;
        private bool bYAxisIntervalEnabled = true;
        #endregion Members

        #region Events
        /// <summary>
        /// Raised only by btnOK_Click, after both axis ranges have been put in ascending order.
        /// </summary>
        public event EventHandler SetClicked;
        #endregion Events

        #region Properties
        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Min value for X-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        XAxisMin
        {
            // Reads the live input rather than the field, so values the user typed are returned;
            // the designer starts it at 1.
            get
            {
                dblXAxisMin = this.diXMin.Value;
                return dblXAxisMin;
            }
            set
            {
                // Writes through to the input, so the next get reflects whatever value the input
                // ends up holding.
                dblXAxisMin = value;
                this.diXMin.Value = dblXAxisMin;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Max value for X-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        XAxisMax
        {
            // The designer starts this at 10,000,000, so the X range initially spans 1 to
            // 10,000,000.
            get
            {
                dblXAxisMax = this.diXMax.Value;
                return dblXAxisMax;
            }
            set
            {
                dblXAxisMax = value;
                this.diXMax.Value = dblXAxisMax;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Interval value for X-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        XAxisInterval
        {
            // Starts at 0.001, which is also the input's lower bound; nothing here checks the
            // interval against the width of the range.
            get
            {
                dblXAxisInterval = this.diXInterval.Value;
                return dblXAxisInterval;
            }
            set
            {
                dblXAxisInterval = value;
                this.diXInterval.Value = dblXAxisInterval;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Min value for Y-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        YAxisMin
        {
            // Y min and Y max both start at 1, so the initial Y range has zero width; both inputs
            // accept values down to 0.
            get
            {
                dblYAxisMin = this.diYMin.Value;
                return dblYAxisMin;
            }
            set
            {
                dblYAxisMin = value;
                this.diYMin.Value = dblYAxisMin;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Max value for Y-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        YAxisMax
        {
            get
            {
                dblYAxisMax = this.diYMax.Value;
                return dblYAxisMax;
            }
            set
            {
                dblYAxisMax = value;
                this.diYMax.Value = dblYAxisMax;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Interval value for Y-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        YAxisInterval
        {
            // Starts at 1, with a lower bound of 0.001 on the input.
            get
            {
                dblYAxisInterval = this.diYInterval.Value;
                return dblYAxisInterval;
            }
            set
            {
                dblYAxisInterval = value;
                this.diYInterval.Value = dblYAxisInterval;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Gets or sets the visibility of the X-Axis Interval DoubleInput")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool
        XAxisIntervalEnabled
        {
            get { return bXAxisIntervalEnabled; }
            // Toggles the input's Enabled state, not its visibility; while disabled its value is
            // still returned by XAxisInterval.
            set
            {
                bXAxisIntervalEnabled = value;
                this.diXInterval.Enabled = bXAxisIntervalEnabled;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Gets or sets the visibility of the Y-Axis Interval DoubleInput")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool
        YAxisIntervalEnabled
        {
            get { return bYAxisIntervalEnabled; }
            // Same as the X toggle: only Enabled changes, and YAxisInterval keeps reading the
            // input.
            set
            {
                bYAxisIntervalEnabled = value;
                this.diYInterval.Enabled = bYAxisIntervalEnabled;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Minimum for min value for x-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        XAxisMinMinVal
        {
            // Bound of the X min input only; diXMax keeps its own designer MinValue of 1 whatever
            // is set here.
            get
            {
                dblXAxisMinMinVal = this.diXMin.MinValue;
                return dblXAxisMinMinVal;
            }
            set
            {
                dblXAxisMinMinVal = value;
                this.diXMin.MinValue = dblXAxisMinMinVal;
            }
        }

        [System.ComponentModel.Category("Obrator")]
        [System.ComponentModel.Description("Minimum for min value for y-Axis")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public double
        YAxisMinMinVal
        {
            // Bound of the Y min input only, 0 by default; diYMax keeps its own MinValue of 0.
            get
            {
                dblYAxisMinMinVal = this.diYMin.MinValue;
                return dblYAxisMinMinVal;
            }
            set
            {
                dblYAxisMinMinVal = value;
                this.diYMin.MinValue = dblYAxisMinMinVal;
            }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// InitializeComponent creates the inputs every property reads, so no property can be used
        /// before it has run.
        /// </summary>
        public ChartAxisControl()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Methods
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Swap only when min exceeds max; equal values stay as they are. Example: X min 50, X
            // max 10: temp takes 10, max is set to 50 from the still unchanged min, then min is
            // set to 10, giving 10 to 50. Saving max before overwriting it is what keeps the 10.
            if (this.XAxisMin > this.XAxisMax)
            {
                double dblTemp = this.XAxisMax;
                this.XAxisMax = this.XAxisMin;
                this.XAxisMin = dblTemp;
            }
            // Same swap for the Y axis, done independently of X.
            if (this.YAxisMin > this.YAxisMax)
            {
                double dblTemp = this.YAxisMax;
                this.YAxisMax = this.YAxisMin;
                this.YAxisMin = dblTemp;
            }

            // Raised after both swaps so subscribers read ordered ranges; with no subscriber the
            // null-conditional call does nothing.
            SetClicked?.Invoke(this, new EventArgs());
        }
        #endregion Methods
    }
}
