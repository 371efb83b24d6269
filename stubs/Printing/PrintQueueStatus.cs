// Stand-in for System.Printing.PrintQueueStatus (System.Printing): the states a print queue can be in, one bit each.
using System;

namespace System.Printing
{
    [Flags]
    public enum PrintQueueStatus
    {
        None = 0,
        Paused = 0x1,
        Error = 0x2,
        PendingDeletion = 0x4,
        PaperJam = 0x8,
        PaperOut = 0x10,
        ManualFeed = 0x20,
        PaperProblem = 0x40,
        Offline = 0x80,
        IOActive = 0x100,
        Busy = 0x200,
        Printing = 0x400,
        OutputBinFull = 0x800,
        NotAvailable = 0x1000,
        Waiting = 0x2000,
        Processing = 0x4000,
        Initializing = 0x8000,
        WarmingUp = 0x10000,
        TonerLow = 0x20000,
        NoToner = 0x40000,
        PagePunt = 0x80000,
        UserIntervention = 0x100000,
        OutOfMemory = 0x200000,
        DoorOpen = 0x400000,
        ServerUnknown = 0x800000,
        PowerSave = 0x1000000,
    }
}
