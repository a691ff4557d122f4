/*
 * Declares the registry operations that the Registry factory hands out, each addressed by a base
 * key and a path below it. Every value call names the RegistryValueKind to use. The Hashtable
 * forms read or write several values at once, all of that one kind.
 */
using System.Collections;
using Microsoft.Win32;

namespace Jalmetix.Helpers.Registry
{
    /// <summary>
    /// Reads and writes registry keys and values below a base key.
    /// </summary>
    public interface IRegistryPlumber
    {
        string[] GetSubKeyNames(RegistryKey baseKey, string path);
        bool DoesKeyExist(RegistryKey baseKey, string path);
        void CreateKey(RegistryKey baseKey, string path);
        void DeleteKey(RegistryKey baseKey, string path);
        object ReadKeyValue(RegistryKey baseKey, string path, string valueName, RegistryValueKind valueKind);
        Hashtable ReadKeyValues(RegistryKey baseKey, string path, RegistryValueKind valueKind);
        void WriteKeyValue(RegistryKey baseKey, string path, string valueName, object value, RegistryValueKind valueKind);
        void WriteKeyValues(RegistryKey baseKey, string path, Hashtable values, RegistryValueKind valueKind);
        void DeleteKeyValue(RegistryKey baseKey, string path, string valueName);
    }

    /// <summary>
    /// Factory to produce IRegistryPlumber objects.
    /// </summary>
    public interface IFactory
    {
        IRegistryPlumber New_RegistryPlumber();
    }
}
