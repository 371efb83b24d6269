// Stand-in for the ObroVik framework core (ObroVik.MSO): ADXRegistry, the framework's registry helper, here a thin
// wrapper over Microsoft.Win32.Registry (under Mono a per-user file store).
using System;
using Microsoft.Win32;

namespace ObroVik.MSO
{
    public class ADXRegistry : IDisposable
    {
        private readonly RegistryKey root;
        private ADXRegistry(RegistryKey root, RegistryKey current) { this.root = root; CurrentKey = current; }

        public static ADXRegistry CurrentUser { get { return new ADXRegistry(Registry.CurrentUser, Registry.CurrentUser); } }

        /// <summary>The opened key; null when OpenKey found no such key.</summary>
        public RegistryKey CurrentKey { get; private set; }

        /// <summary>Opens a subkey of this root; the result's CurrentKey is null when it does not exist.</summary>
        public ADXRegistry OpenKey(string path, bool writable)
        {
            RegistryKey key = null;
            try { key = writable ? root.CreateSubKey(path) : root.OpenSubKey(path, false); } catch (Exception) { }
            return new ADXRegistry(root, key);
        }

        public void Dispose()
        {
            if (CurrentKey != null && CurrentKey != root) CurrentKey.Close();
            CurrentKey = null;
        }
    }
}
