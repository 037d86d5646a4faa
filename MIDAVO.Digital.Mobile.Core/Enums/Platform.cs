/*
 * Names mobile platforms; EnumMember sets the serialized text for each.
 */
using System.Runtime.Serialization;

namespace MIDAVO.Digital.Mobile.Core.Enums
{

    public enum Platform
    {

        [EnumMember(Value = "Android")]
        Android,

        [EnumMember(Value = "iOS")]
        iOS
    }
}
