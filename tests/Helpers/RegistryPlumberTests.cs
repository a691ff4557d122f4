/*
 * Round-trips keys and values through the registry plumber in the machine store, redirected to a
 * fresh temporary directory. Writes, typed reads, subkey listing and deletes run in order. Once
 * the key is gone, every further access must fail with IOException. The finally block restores the
 * earlier store path and removes the directory even when an assertion fails.
 */
using System;
using System.Collections;
using System.IO;
using Jalmetix.Helpers.Registry;
using Microsoft.Win32;
using Xunit;

namespace Jalmetix.Tests.Helpers
{
    public class RegistryPlumberTests
    {
        [Fact]
        public void KeysAndValuesRoundTripInTheMachineStore()
        {
            // Mono keeps the machine registry in files below MONO_REGISTRY_PATH.
            string previousStore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            // A unique directory for each run keeps runs from seeing each other's keys.
            string store = Path.Combine(Path.GetTempPath(), "jalmetix-registry-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            IRegistryPlumber plumber = Factory.I.New_RegistryPlumber();
            const string root = "SOFTWARE\\JalmetixTest";
            try
            {
                plumber.CreateKey(Registry.LocalMachine, root + "\\Device");
                Assert.True(plumber.DoesKeyExist(Registry.LocalMachine, root + "\\Device"));
                plumber.WriteKeyValue(Registry.LocalMachine, root, "Port", "COM1", RegistryValueKind.String);
                plumber.WriteKeyValues(Registry.LocalMachine, root, new Hashtable { { "Model", "TSP100" }, { "Emulation", "StarLine" } }, RegistryValueKind.String);
                plumber.WriteKeyValue(Registry.LocalMachine, root, "Count", 3, RegistryValueKind.DWord);

                Assert.Equal("COM1", plumber.ReadKeyValue(Registry.LocalMachine, root, "Port", RegistryValueKind.String));
                Hashtable strings = plumber.ReadKeyValues(Registry.LocalMachine, root, RegistryValueKind.String);
                // Port, Model and Emulation are strings, so they count; the DWord Count is left
                // out of a String read.
                Assert.Equal(3, strings.Count);
                Assert.Equal("TSP100", strings["Model"]);
                // Reading a value as the wrong kind throws instead of converting it.
                Assert.Throws<IOException>(() => plumber.ReadKeyValue(Registry.LocalMachine, root, "Port", RegistryValueKind.DWord));
                // The name is compared in lower case so the assertion does not depend on how the
                // store cases subkey names.
                Assert.Equal("device", plumber.GetSubKeyNames(Registry.LocalMachine, root)[0].ToLowerInvariant());

                plumber.DeleteKeyValue(Registry.LocalMachine, root, "Port");
                Assert.Equal(2, plumber.ReadKeyValues(Registry.LocalMachine, root, RegistryValueKind.String).Count);
                plumber.DeleteKey(Registry.LocalMachine, root);
                Assert.False(plumber.DoesKeyExist(Registry.LocalMachine, root));
                Assert.Throws<IOException>(() => plumber.GetSubKeyNames(Registry.LocalMachine, root));
                // Writing under a deleted key fails instead of creating the key again.
                Assert.Throws<IOException>(() => plumber.WriteKeyValue(Registry.LocalMachine, root, "Port", "COM1", RegistryValueKind.String));
            }
            finally
            {
                // Restores the variable even when it was unset, because setting null removes it.
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", previousStore);
                if (Directory.Exists(store))
                {
                    Directory.Delete(store, true);
                }
            }
        }
    }
}
