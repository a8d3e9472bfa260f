namespace AsDim.Helpers
{
    /// <summary>
    /// UserState of a ReportProgress call that names the WaitDialog bar to update; a percentage of -1
    /// switches that bar to marquee.
    /// </summary>
    public class ProgressReporter
    {
        public enum ProgressBarSelection { TopProgressBar, BottomProgressBar }

        public ProgressBarSelection SelectedProgressBar { get; set; }
        public string CurrentProgressText { get; set; }
        public int CurrentProgressPercentage { get; set; }
    }
}
