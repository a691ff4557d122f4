/*
 * Implements IRegistryPlumber over Microsoft.Win32 registry calls on a subkey named by path under
 * a caller-supplied base key. Each operation opens that subkey, reports a missing key as
 * IOException, and closes the key in a finally block so it is released even when a read or write
 * throws. Reads open the key read-only, while writes and value deletion open it writable. The base
 * key itself is never closed here, so the caller keeps ownership of it.
 */
using Microsoft.Win32;
using System.Collections;
using System.IO;

namespace Jalmetix.Helpers.Registry
{
    class RegistryPlumber : IRegistryPlumber
    {
        #region IRegistryPlumber Members

        /// <summary>
        /// Returns only the names of direct children; a missing path becomes an IOException rather
        /// than a null or empty result.
        /// </summary>
        string[] IRegistryPlumber.GetSubKeyNames(RegistryKey baseKey, string path)
        {
            RegistryKey key = baseKey.OpenSubKey(path);
            if (key == null)
            {
                throw new IOException("The specified registry key does not exist.");
            }
            try
            {
                return key.GetSubKeyNames();
            }
            finally
            {
                key.Close();
            }
           
        }

        /// <summary>
        /// Probes existence by opening read-only and closing at once, so a missing key gives false
        /// instead of an exception.
        /// </summary>
        bool IRegistryPlumber.DoesKeyExist(RegistryKey baseKey, string path)
        {
            RegistryKey key = baseKey.OpenSubKey(path);
            if (key == null)
            {
                return false;
            }

            key.Close();
            return true;
        }

        /// <summary>
        /// CreateSubKey also opens a key that already exists, so repeated calls with the same path
        /// succeed.
        /// </summary>
        void IRegistryPlumber.CreateKey(RegistryKey baseKey, string path)
        {
            RegistryKey key = baseKey.CreateSubKey(path);
            if (key == null)
            {
                throw new IOException("The specified registry key could not be created.");
            }

            key.Close();
        }

        /// <summary>
        /// Removes the subkey together with all of its descendants.
        /// </summary>
        void IRegistryPlumber.DeleteKey(RegistryKey baseKey, string path)
        {
            baseKey.DeleteSubKeyTree(path);
        }

        object IRegistryPlumber.ReadKeyValue(RegistryKey baseKey, string path, string valueName, RegistryValueKind valueKind)
        {
            RegistryKey key = baseKey.OpenSubKey(path);
            if (key == null)
            {
                throw new IOException("The specified registry key does not exist.");
            }

            try
            {
                // GetValueKind itself throws IOException when the value name does not exist, so a
                // missing value never comes back as null.
                if (valueKind != key.GetValueKind(valueName))
                {
                    throw new IOException("The specified value is not of the specified type.");
                }

                return key.GetValue(valueName);
            }
            finally
            {
                key.Close();
            }

        }

        /// <summary>
        /// Collects only values whose stored kind equals valueKind and skips the others silently;
        /// an empty table comes back when none match.
        /// </summary>
        Hashtable IRegistryPlumber.ReadKeyValues(RegistryKey baseKey, string path, RegistryValueKind valueKind)
        {
            RegistryKey key = baseKey.OpenSubKey(path);
            if (key == null)
            {
                throw new IOException("The specified registry key does not exist.");
            }

            try
            {
                Hashtable table = new Hashtable();

                string [] names = key.GetValueNames();
                foreach ( string name in names )
                {
                    if ( valueKind == key.GetValueKind( name ) )
                    {
                        object val = key.GetValue( name );
                        if ( val != null )
                        {
                            table.Add( name, val );
                        }
                    }
                }

                return table;
            }
            finally
            {
                key.Close();
            }
        }

        void IRegistryPlumber.WriteKeyValue(RegistryKey baseKey, string path, string valueName, object value, RegistryValueKind valueKind)
        {
            // The key must already exist because it is only opened, not created; call CreateKey
            // first for a new path.
            RegistryKey key = baseKey.OpenSubKey(path, true);
            if (key == null)
            {
                throw new IOException("The specified registry key does not exist.");
            }

            try
            {
                key.SetValue(valueName, value, valueKind);
            }
            finally
            {
                key.Close();
            }
        }

        void IRegistryPlumber.WriteKeyValues(RegistryKey baseKey, string path, Hashtable values, RegistryValueKind valueKind)
        {
            RegistryKey key = baseKey.OpenSubKey(path, true);
            if (key == null)
            {
                throw new IOException("The specified registry key does not exist.");
            }

            try
            {
                // Each table key is cast to string, so a non-string key throws
                // InvalidCastException, and values written before that failure stay written.
                foreach (object obj in values.Keys)
                {
                    key.SetValue((string)obj, values[obj], valueKind);
                }
            }
            finally
            {
                key.Close();
            }
        }

        void IRegistryPlumber.DeleteKeyValue(RegistryKey baseKey, string path, string valueName)
        {
            RegistryKey key = baseKey.OpenSubKey(path, true);
            if (key == null)
            {
                throw new IOException("The specified registry key does not exist.");
            }

            try
            {
                // Passing false makes deleting an absent value a no-op instead of an error.
                key.DeleteValue( valueName, false );                
            }
            finally
            {
                key.Close();
            }
        }

        #endregion
    }
}
