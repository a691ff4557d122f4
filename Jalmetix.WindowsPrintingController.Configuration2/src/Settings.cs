/*
 * Keeps one printer's controller options as DWORD values in a registry key under the current user,
 * with one subkey per printer name appended to the store path. The constructor opens or creates
 * the key, each getter reads its value and falls back to a fixed default when the value is absent,
 * and each setter writes at once. Booleans are stored as 1 or 0. Dispose closes the key, so every
 * read and write must come before it.
 */
using System;
using Microsoft.Win32;

namespace Jalmetix.WindowsPrintingController.Configuration2
{
    /// <summary>
    /// The printing-controller settings of one printer, kept in its own key under
    /// HKCU\SOFTWARE\Jalmetix T-25\Jalmetix T-25\WindowsPrintingController. Each setter writes
    /// through; the key stays open until Dispose.
    /// </summary>
    public class Settings : IDisposable
    {
        private const string StoreKey = "SOFTWARE\\Jalmetix T-25\\Jalmetix T-25\\WindowsPrintingController\\";
        private const int DefaultJobProgressTimeout = 15;

        private RegistryKey key;

        /// <summary>
        /// Opens (or creates) the printer's key; throws when the store cannot be opened.
        /// </summary>
        public Settings(string printerName)
        {
            // CreateSubKey opens the key if it exists or creates it, and either way returns it
            // writable, which the setters need.
            key = Registry.CurrentUser.CreateSubKey(StoreKey + printerName);
        }

        /// <summary>
        /// Returns false while nothing has been stored for this printer.
        /// </summary>
        public bool Initialize()
        {
            // A freshly created key has no values, so this stays false until any setter has
            // written one.
            return key.ValueCount > 0;
        }

        public int GetJobProgressTimeout(bool defaultValue)
        {
            // With true, the built-in 15 is returned without reading the key; with false, the
            // stored value is read, and 15 is still used when the value is absent.
            return defaultValue ? DefaultJobProgressTimeout : (int)key.GetValue("JobProgressTimeout", DefaultJobProgressTimeout);
        }

        public int JobProgressTimeout
        {
            get { return GetJobProgressTimeout(false); }
            set { Write("JobProgressTimeout", value); }
        }

        public int BackgroundStatusInterval
        {
            // An absent value reads as 3.
            get { return (int)key.GetValue("BackgroundStatusInterval", 3); }
            set { Write("BackgroundStatusInterval", value); }
        }

        public bool DoCheckedBlockPrinting
        {
            // Any non-zero stored value reads as true; an absent value counts as 1, so the option
            // is on by default.
            get { return (int)key.GetValue("DoCheckedBlockPrinting", 1) != 0; }
            set { Write("DoCheckedBlockPrinting", value ? 1 : 0); }
        }

        public bool AutoRestartFailedJobs
        {
            get { return (int)key.GetValue("AutoRestartFailedJobs", 1) != 0; }
            set { Write("AutoRestartFailedJobs", value ? 1 : 0); }
        }

        public int OpenPortTimeout
        {
            set { Write("OpenPortTimeout", value); }
        }

        public int IOTimeout
        {
            set { Write("IOTimeout", value); }
        }

        public int IOTimeout2
        {
            set { Write("IOTimeout2", value); }
        }

        public bool ClearCommandParserBeforeJob
        {
            set { Write("ClearCommandParserBeforeJob", value ? 1 : 0); }
        }

        public bool ClearPrintBufferBeforeJob
        {
            set { Write("ClearPrintBufferBeforeJob", value ? 1 : 0); }
        }

        public bool RelinkPort
        {
            set { Write("RelinkPort", value ? 1 : 0); }
        }

        public bool ResetDeviceOnJobFailure
        {
            set { Write("ResetDeviceOnJobFailure", value ? 1 : 0); }
        }

        private void Write(string name, int value)
        {
            // Every value is written as a DWORD, which is what lets the getters cast what they
            // read back to int.
            key.SetValue(name, value, RegistryValueKind.DWord);
        }

        public void Dispose()
        {
            key.Close();
        }
    }
}
