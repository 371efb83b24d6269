// Stand-in for the licence service client (License) that the add-in's activation window and licence gate call.
// The service cannot be had here, so this stand-in always refuses: never valid, no trial, no key activates it,
// and nothing (key, date, setting or start) is read or kept that could change that.
using System;

namespace BriraLin.Common
{
    public sealed class License : IDisposable
    {
        /// <summary>Why the last activation failed.</summary>
        public enum ActivationError { None, InvalidKey, WrongProduct, ServiceUnavailable }

        public bool IsValid { get { return false; } }
        public bool IsValidEvaluation { get { return false; } }
        public bool IsOtherProductLicense { get { return false; } }
        public bool FirstTime { get { return false; } }
        /// <summary>Days of trial left: none (no trial is offered).</summary>
        public int? TrialDays { get { return null; } }
        public ActivationError LastActivationError { get; private set; }

        /// <summary>No trial can start.</summary>
        public void StartTrial() { }

        /// <summary>Always fails; LastActivationError says why.</summary>
        public bool Activate(string licenseKey)
        {
            LastActivationError = ActivationError.ServiceUnavailable;
            return false;
        }

        public void Dispose() { }
    }
}
