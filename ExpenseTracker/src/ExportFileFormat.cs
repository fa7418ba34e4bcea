namespace ExpenseTracker
{
    /// <summary>
    /// An enumeration with values representing file formats to export data to.
    /// </summary>
    public enum ExportFileFormat
    {
        /// <summary>
        /// Values are implicit, so reordering or inserting members changes their underlying
        /// integers.
        /// </summary>
        Pdf,
        Html,
        Excel,
        Rtf
    }
}
