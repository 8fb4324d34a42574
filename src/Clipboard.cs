using System;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class Clipboard : System.IDisposable
    {
        private unsafe Site* positions;

        /// <summary>
        /// Only the explicit dispose path calls FreePositions; a finalizer-driven call with false
        /// releases nothing.
        /// </summary>
        virtual protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                FreePositions();
            }
        }

        public void Dispose()
        {
            // Suppressing finalization after cleanup stops the resources from being released
            // twice.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
