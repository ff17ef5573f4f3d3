/*
 * Describes a device family for XML serialization: an id and a description plus protection rules,
 * each naming a protection type and holding values that pair a read value with a real value under
 * a comparison kind.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PCSMakeCurve
{
    [XmlType(TypeName = "FamilyDevice")]
    public class CFamilyDevice
    {
        public int IdFamily { get; set; }

        public string FamilyDescription { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new family can take rules without a null check.
        /// </summary>
        public List<CFamilyDeviceProtection> ProtectionRules { get; set; } = new List<CFamilyDeviceProtection>();
    }

    [XmlType(TypeName = "DeviceProtection")]
    public class CFamilyDeviceProtection
    {
        public enum ENProtectonType
        {
            Thermic,
            Magnetic,
            EarthFault,
            Istant,
            FixIstant
        }

        public ENProtectonType ProtectonType { get; set; }

        public List<CFamilyDeviceProtectionValue> Rules { get; set; } = new List<CFamilyDeviceProtectionValue>();

    }

    [XmlType(TypeName = "DeviceProtectionValue")]
    public class CFamilyDeviceProtectionValue
    {
        public enum ENCompareType
        {
            Equal,
            Major,
            Minor,
            Fix
        }

        public ENCompareType CompareType { get; set; } = ENCompareType.Equal;

        public double ReadValue { get; set; } = 0.0;

        public double RealValue { get; set; } = 0.0;

    }
}
