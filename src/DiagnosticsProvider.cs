namespace ElleLix.Visualization.Services.Diagnostics
{
    using System;

    /// <summary>
    /// Writes the diagnostics of one component through System.Diagnostics.Trace, when enabled.
    /// </summary>
    public class DiagnosticsProvider
    {
        /// <summary>
        /// Whether this provider writes anything.
        /// </summary>
        private readonly bool isEnabled;

        /// <summary>
        /// Initializes a new instance of the DiagnosticsProvider class.
        /// </summary>
        /// <param name="isEnabled">true to write the messages; false to drop them.</param>
        public DiagnosticsProvider(bool isEnabled)
        {
            this.isEnabled = isEnabled;
        }

        /// <summary>
        /// Gets the action that logs an information message.
        /// </summary>
        /// <returns>The action that writes the message, or one that does nothing when disabled.</returns>
        public Action<string> LogInfo()
        {
            if (this.isEnabled)
            {
                return ViewApplicationDiagnostics.LogInfo;
            }

            return message => { };
        }
    }
}
