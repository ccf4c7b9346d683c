/*
 * Describes one registry edit: the operation, the root hive, the subkey path, the value name, the
 * value data as text and the value kind. It is mutable so that ReadRegChange can start from
 * defaults and overwrite each field as its record arrives, and WriteRegChange writes the fields
 * out in that same order.
 */
using Microsoft.Win32;

namespace InstantUpdate.Common
{
    public class RegChange
    {
        public RegChange(RegOperations op, RegBasekeys basekey, string subKey, string valueName, string valueData)
            : this(op, basekey, subKey, valueName, valueData, RegistryValueKind.String)
        {
        }

        public RegChange(RegOperations op, RegBasekeys basekey, string subKey, string valueName, string valueData, RegistryValueKind valueKind)
        {
            RegOperation = op;
            RegBasekey = basekey;
            SubKey = subKey;
            ValueName = valueName;
            ValueData = valueData;
            RegValueKind = valueKind;
        }

        public RegOperations RegOperation { get; set; }

        public RegBasekeys RegBasekey { get; set; }

        public string SubKey { get; set; }

        public string ValueName { get; set; }

        public string ValueData { get; set; }

        public RegistryValueKind RegValueKind { get; set; }
    }
}
