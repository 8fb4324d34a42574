using System;

using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class Clipboard : System.IDisposable
    {
        public void ClearClipboard()
        {
        }

        public unsafe void AddPosition(Position* position)
        {
            throw new NotImplementedException("issue 10");
        }

        private void axb()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
