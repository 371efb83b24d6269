// Stand-in for System.Printing.PrintQueue (System.Printing): one printer's queue on the local print server. It is
// looked up in CUPS through libcups (the library Mono's System.Drawing reads the installed printers with); a queue
// that CUPS does not know can't be opened. Its status comes from the queue's "printer-state" (idle, processing,
// stopped).
using System;
using System.Runtime.InteropServices;

namespace System.Printing
{
    public class PrintQueue : IDisposable
    {
        private readonly PrintQueueStatus queueStatus;

        public PrintQueue(PrintServer printServer, string printQueueName)
        {
            if (printServer == null)
                throw new ArgumentNullException("printServer");
            if (printQueueName == null)
                throw new ArgumentNullException("printQueueName");

            IntPtr dest = cupsGetNamedDest(IntPtr.Zero, printQueueName, null);
            if (dest == IntPtr.Zero)
                throw new InvalidOperationException("The print queue " + printQueueName + " is not known to the print server.");
            try
            {
                CupsDest d = (CupsDest)Marshal.PtrToStructure(dest, typeof(CupsDest));
                IntPtr state = cupsGetOption("printer-state", d.num_options, d.options);
                queueStatus = StatusOf(state == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(state));
            }
            finally
            {
                cupsFreeDests(1, dest);
            }
        }

        public PrintQueueStatus QueueStatus
        {
            get { return queueStatus; }
        }

        public void Dispose()
        {
        }

        /// <summary>CUPS printer states (IPP): 3 idle, 4 processing, 5 stopped.</summary>
        private static PrintQueueStatus StatusOf(string printerState)
        {
            switch (printerState)
            {
                case "4": return PrintQueueStatus.Printing;
                case "5": return PrintQueueStatus.Paused;
                default: return PrintQueueStatus.None;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct CupsDest
        {
            public IntPtr name;
            public IntPtr instance;
            public int is_default;
            public int num_options;
            public IntPtr options;
        }

        [DllImport("libcups.so.2")]
        private static extern IntPtr cupsGetNamedDest(IntPtr http, string name, string instance);

        [DllImport("libcups.so.2")]
        private static extern IntPtr cupsGetOption(string name, int num_options, IntPtr options);

        [DllImport("libcups.so.2")]
        private static extern void cupsFreeDests(int num_dests, IntPtr dests);
    }
}
