using System;
using System.Runtime.InteropServices;

namespace QuaviVel
{
    public partial class Clipboard : System.IDisposable
    {
        private unsafe void* positions;

        /// <summary>
        /// Only the explicit dispose path calls axb; a finalizer-driven call with false releases
        /// nothing.
        /// </summary>
        virtual protected void Dispose( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if ((disposing))
            {
 
                axb();
            }
        }

        public void Dispose()
        {
            // Suppressing finalization after cleanup stops the resources from being released
            // twice.
            this.Dispose(true);
            System.GC.SuppressFinalize((System.Object)this);
        }
    }
}
