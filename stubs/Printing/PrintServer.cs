// Stand-in for System.Printing.PrintServer (System.Printing): the print server whose queues are read. Here that is
// the local CUPS server, the one Mono's PrinterSettings.InstalledPrinters lists printers from; a server named by
// path (\\server) is not reached.
using System;

namespace System.Printing
{
    public class PrintServer : IDisposable
    {
        /// <summary>The local print server.</summary>
        public PrintServer()
        {
        }

        /// <summary>A print server on another machine: only the local CUPS server is reached here.</summary>
        public PrintServer(string path)
        {
            throw new NotSupportedException("The print server " + path + " is not reached: only the local CUPS server is.");
        }

        public void Dispose()
        {
        }
    }
}
