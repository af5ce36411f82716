namespace PWA.Shared;

public class SalarySummaryDTO
{
    /// <summary>
    /// One row per salary code with its amount and total work time.
    /// </summary>
    public List<SalarySummaryListDTO> SalarySummaryList { get; set; }
    public string ReportName { get; set; }

    public class SalarySummaryListDTO
    {
        public int SalaryCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Amount is a decimal, so large or fractional amounts keep their cents.
        /// </summary>
        public decimal Amount { get; set; }
        public double TotalWorkTime { get; set; }
    }
}
