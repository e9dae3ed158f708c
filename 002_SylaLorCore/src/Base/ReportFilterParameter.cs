namespace SylaLor.Core
{
    /// <summary>
    /// One value a report's filter sheet edits: the report names it by Key (usually its own
    /// property name) and the filter view reads and writes ValueFilter.
    /// </summary>
    public class ReportFilterParameter
    {
        public string Key { get; set; }

        public object ValueFilter { get; set; }
    }
}
