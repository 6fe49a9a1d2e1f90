/*
 * Finds the registry keys and values left behind by a product and deletes them. SearchRegistry
 * fills the observable Contents list with full key names. It takes them from fixed paths under
 * HKEY_LOCAL_MACHINE in both registry views, from an event subkey matched by its Name value, and
 * from Windows Installer data for each product sharing either upgrade code. RemoveRegistry later
 * walks the same list, strips the root prefix from each name and deletes the key tree or, for a
 * suffixed entry, a single value. Contents is the only state shared between the two calls.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Data;
using Microsoft.Win32;

namespace PSCCleaner
{
    public class Model
    {
        #region Win32 API

        [DllImport("msi.dll")]
        static extern uint MsiEnumRelatedProducts(
                        string lpUpgradeCode,
                        uint dwReserved,
                        uint iProductIndex,
                        StringBuilder lpProductBuf
                        );

        #endregion

        /// <summary>
        /// Shared with every page view model through PageViewModelBase. Each entry is a full key
        /// name starting with a root name such as HKEY_LOCAL_MACHINE, sometimes followed by a
        /// value-name suffix.
        /// </summary>
        public ObservableCollection<string> Contents { get; set; }

        public Model()
        {
            Contents = new ObservableCollection<string>();
            // A SortDescription with no property name sorts the default view by the strings
            // themselves, so bound lists show entries in order while the collection keeps
            // insertion order.
            CollectionViewSource.GetDefaultView(Contents).SortDescriptions.Add(new SortDescription());
        }


        public void SearchRegistry()
        {
            // Every scan starts from an empty list, so a rescan after a failed delete lists only
            // keys that still exist.
            Contents.Clear();

            RegistryKey baseKey32;
            RegistryKey baseKey64;
            RegistryKey key;

            baseKey32 = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine,
                RegistryView.Registry32);

            baseKey64 = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine,
                RegistryView.Registry64);

            // If either view can't be opened, the scan ends with Contents left empty.
            if (baseKey32 is null || baseKey64 is null)
            {
                return;
            }

            // 32bit
            key = baseKey32.OpenSubKey(
                Const.REG_APP_PATH,
                true);
            if (key != null)
            {
                Contents.Add(key.Name);
                key.Close();
            }

            key = baseKey32.OpenSubKey(
                Const.REG_UNINST_PSC,
                true);
            if (key != null)
            {
                Contents.Add(key.Name);
                key.Close();
            }

            // The value is looked up in the 32-bit view on a 32-bit OS and in the 64-bit view
            // otherwise. RemoveRegistry repeats this same test so it deletes from the same view.
            if (!Environment.Is64BitOperatingSystem)
            {
                key = baseKey32.OpenSubKey(
                    Const.REG_STI_REG_APP,
                    true);
            }
            else
            {
                key = baseKey64.OpenSubKey(
                    Const.REG_STI_REG_APP,
                    true);
            }

            if (key != null)
            {
                // Only the named value is removed here, not the key. The entry therefore gets a
                // 20-character suffix that RemoveRegistry strips before deleting just that value.
                if (!(key.GetValue(Const.PRODUCT_NAME) is null))
                {
                    Contents.Add(key.Name + ":PaperStream Capture");
                }

                key.Close();
            }

            key = baseKey32.OpenSubKey(
                Const.REG_SOFTWARE,
                true);
            if (key != null)
            {
                Contents.Add(key.Name);
                key.Close();
            }

            key = baseKey32.OpenSubKey(
                Const.REG_SOFTWARE64,
                true);
            if (key != null)
            {
                Contents.Add(key.Name);
                key.Close();
            }

            key = baseKey32.OpenSubKey(
                Const.REG_UNINST_PSC64,
                true);
            if (key != null)
            {
                Contents.Add(key.Name);
                key.Close();
            }

            key = baseKey32.OpenSubKey(
                Const.REG_EVENTLOG,
                true);
            if (key != null)
            {
                Contents.Add(key.Name);
                key.Close();
            }

            // An empty string means no matching event subkey was found, so nothing is added.
            var stiProxyEvent = SearchSTIProxyEvent(baseKey32);
            if (stiProxyEvent.Length > 0)
            {
                Contents.Add(stiProxyEvent);
            }

            // Windows Installer
            var buffer = new StringBuilder(256);
            uint index = 0;
            while (MsiEnumRelatedProducts(
                Const.PSC64_UPGRADECODE,
                0,
                index,
                buffer) == 0)
            {
                // The code from buffer is formatted two ways: packed by ConvGuid for the Installer
                // product and user-data keys, and upper-cased for the uninstall key name.
                var productCode = System.Guid.Parse(buffer.ToString());


                key = Registry.ClassesRoot.OpenSubKey(
                    string.Format(Const.REG_INST_PRODUCTS,
                    ConvGuid(productCode)),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                key = baseKey32.OpenSubKey(
                    string.Format(Const.REG_UNINST,
                    productCode.ToString().ToUpper()),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                // The S-1-5-18 path is read through the 64-bit view; RemoveRegistry routes names
                // holding "S-1-5-18" to baseKey64 to match.
                key = baseKey64.OpenSubKey(
                    string.Format(Const.REG_INST_USERDATA,
                    ConvGuid(productCode)),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                ++index;
            }

            // The index restarts at 0 because enumeration positions belong to each upgrade code
            // separately. This second pass also checks the REG_UNINST64 path.
            index = 0;
            while (MsiEnumRelatedProducts(
                Const.PSC_UPGRADECODE,
                0,
                index,
                buffer) == 0)
            {
                var productCode = System.Guid.Parse(buffer.ToString());


                key = Registry.ClassesRoot.OpenSubKey(
                    string.Format(Const.REG_INST_PRODUCTS,
                    ConvGuid(productCode)),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                key = baseKey32.OpenSubKey(
                    string.Format(Const.REG_UNINST,
                    productCode.ToString().ToUpper()),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                key = baseKey32.OpenSubKey(
                    string.Format(Const.REG_UNINST64,
                    productCode.ToString().ToUpper()),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                key = baseKey64.OpenSubKey(
                    string.Format(Const.REG_INST_USERDATA,
                    ConvGuid(productCode)),
                    true);
                if (key != null)
                {
                    Contents.Add(key.Name);
                    key.Close();
                }

                ++index;
            }

            baseKey32.Close();
            baseKey64.Close();
        }

        /// <summary>
        /// Deletes every entry in Contents and throws on the first failure. Nothing is rolled back:
        /// keys deleted before the failure stay deleted, and the caller rescans to find what
        /// remains.
        /// </summary>
        public void RemoveRegistry()
        {
            string subKey;

            RegistryKey baseKey32;
            RegistryKey baseKey64;

            baseKey32 = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine,
                RegistryView.Registry32);

            baseKey64 = RegistryKey.OpenBaseKey(
                RegistryHive.LocalMachine,
                RegistryView.Registry64);

            if (baseKey32 is null || baseKey64 is null)
            {
                throw new System.Exception(Properties.Resources.MSG_FAILED_DELSUBKEYTREE);
            }

            try
            {
                foreach (var content in this.Contents)
                {
                    // Entries under neither HKEY_LOCAL_MACHINE nor HKEY_CLASSES_ROOT are ignored.
                    if (content.StartsWith(Registry.LocalMachine.Name))
                    {
                        if (content.EndsWith(":PaperStream Capture"))
                        {
                            // The 19 characters are HKEY_LOCAL_MACHINE plus its backslash, so
                            // HKEY_LOCAL_MACHINE\A\B becomes A\B. The next line then drops the
                            // 20-character suffix added by SearchRegistry.
                            subKey = content.Remove(0, 19);
                            subKey = subKey.Remove(subKey.Length - 20, 20);

                            RegistryKey key;
                            if (!Environment.Is64BitOperatingSystem)
                            {
                                key = baseKey32.OpenSubKey(
                                    subKey,
                                    true);
                            }
                            else
                            {
                                key = baseKey64.OpenSubKey(
                                    subKey,
                                    true);
                            }

                            try
                            {
                                // Deletes only the value and leaves the key in place. A missing
                                // value makes DeleteValue throw, which fails the whole pass.
                                key.DeleteValue(Const.PRODUCT_NAME);
                            }
                            finally
                            {
                                key.Close();
                            }
                        }
                        else
                        {
                            subKey = content.Remove(0, 19);
                            // Names containing S-1-5-18 or SYSTEM are deleted through the 64-bit
                            // view and all others through the 32-bit view. Passing true makes a
                            // missing key throw.
                            if (!subKey.Contains("S-1-5-18") &&
                                !subKey.Contains("SYSTEM"))
                            {
                                baseKey32.DeleteSubKeyTree(subKey, true);
                            }
                            else
                            {
                                baseKey64.DeleteSubKeyTree(subKey, true);
                            }
                        }
                    }
                    else if (content.StartsWith(Registry.ClassesRoot.Name))
                    {
                        // 18 is the length of HKEY_CLASSES_ROOT plus its backslash, so the
                        // remainder is relative to Registry.ClassesRoot.
                        subKey = content.Remove(0, 18);

                        Registry.ClassesRoot.DeleteSubKeyTree(subKey, true);
                    }
                }
            }
            finally
            {
                // Closed even when a delete throws, since the caller retries up to 20 times.
                baseKey32.Close();
                baseKey64.Close();
            }
        }

        /// <summary>
        /// Turns a product code into the 32-hex-digit form used in the Installer key names.
        /// ToByteArray yields the first three fields byte-reversed, and swapping the two digits of
        /// each byte finishes the reversal. For 12345678-9ABC-DEF0-1122-334455667788 the bytes are
        /// 78 56 34 12 BC 9A F0 DE 11 22 33 44 55 66 77 88, giving
        /// 87654321CBA90FED1122334455667788.
        /// </summary>
        private string ConvGuid(System.Guid input)
        {
            string tempChar1, tempChar2;
            var bytes = input.ToByteArray();
            var result = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                string convChar = string.Format("{0:X2}", bytes[i]);

                tempChar1 = convChar.Substring(0, 1);   // 取り出し
                tempChar2 = convChar.Substring(1, 1);   // 取り出し

                result.Append(tempChar2 + tempChar1);
            }

            return result.ToString();
        }

        /// <summary>
        /// Returns the full name of the first event subkey whose Name value equals the product
        /// name. It returns an empty string when the event key or such a subkey is absent, and
        /// skips subkeys that fail to open.
        /// </summary>
        private string SearchSTIProxyEvent(RegistryKey baseKey)
        {
            string registry = string.Empty;

            var events = baseKey.OpenSubKey(
                Const.REG_STI_PROXY_EVENT,
                true);
            if (events is null)
            {
                return string.Empty;
            }

            var subKeyNames = events.GetSubKeyNames();

            foreach (var subKeyName in subKeyNames)
            {
                var subKey = events.OpenSubKey(subKeyName, true);
                if (subKey != null)
                {
                    var valueName = subKey.GetValue("Name");
                    if (valueName != null && valueName.ToString().Equals(Const.PRODUCT_NAME))
                    {
                        registry = subKey.Name;
                        subKey.Close();
                        break;
                    }

                    subKey.Close();
                }
            }

            events.Close();
            return registry;
        }
    }
}
