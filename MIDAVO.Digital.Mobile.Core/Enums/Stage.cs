/*
 * Names deployment stages from Dev to Store; EnumMember gives the exact text, such as UAT, for
 * serializers.
 */
using System.Runtime.Serialization;

namespace MIDAVO.Digital.Mobile.Core.Enums
{
    public enum Stage
    {

        [EnumMember(Value = "Dev")]
        Dev,

        [EnumMember(Value = "Test")]
        Test,

        [EnumMember(Value = "UAT")]
        UAT,

        [EnumMember(Value = "Prod")]
        Prod,

        [EnumMember(Value = "Store")]
        Store

    }
}
