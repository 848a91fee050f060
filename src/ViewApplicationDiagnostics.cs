namespace ElleLix.Visualization.Services.Diagnostics
{
    using System.Diagnostics;

    /// <summary>
    /// Writes the view application's diagnostics through System.Diagnostics.Trace.
    /// </summary>
    public static class ViewApplicationDiagnostics
    {
        /// <summary>
        /// Writes an information message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void LogInfo(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}
