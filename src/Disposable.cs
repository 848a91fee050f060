namespace ElleLix.Visualization.Services.Diagnostics
{
    using System;

    /// <summary>
    /// A base for classes that release resources when disposed.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        /// <summary>
        /// Releases the resources of this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of this instance; derived classes release theirs here.
        /// </summary>
        /// <param name="disposing">true when called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
