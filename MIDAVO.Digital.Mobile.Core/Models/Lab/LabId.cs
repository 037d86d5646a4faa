/*
 * Identifies optional lab features. Each EnumMember attribute gives the text key that serializers
 * write for that member. The numbers are implicit except for one explicit value.
 */
using System.Runtime.Serialization;

namespace MIDAVO.Digital.Mobile.Core.Models.Lab
{
    public enum LabId
    {

        [EnumMember(Value = "lab_id_firmware_update")]
        FirmwareUpdate,

        [EnumMember(Value = "lab_id_diagnostics_view")]
        DiagnosticsView,

        [EnumMember(Value = "lab_id_gps_tracking_in_foreground")]
        GpsTrackingInForeground,

        /// <summary>
        /// The key lacks a background suffix, so serialized text for this member reads
        /// lab_id_gps_tracking.
        /// </summary>
        [EnumMember(Value = "lab_id_gps_tracking")]
        GpsTrackingInBackground,

        [EnumMember(Value = "lab_id_sounds")]
        Sounds,

        [EnumMember(Value = "lab_id_haptic_feedback")]
        HapticFeedback,

        [EnumMember(Value = "lab_id_animations")]
        Animations,

        [EnumMember(Value = "lab_id_inapp_logging")]
        InAppLogging,

        /// <summary>
        /// Members before this one take 0 to 7, so 8 has no member; later ones continue at 10, 11
        /// and 12.
        /// </summary>
        [EnumMember(Value = "lab_id_extended_feedback")]
        ExtendedUserFeedback = 9,

        [EnumMember(Value = "lab_id_auto_trigger")]
        AutoTrigger,
        [EnumMember(Value = "lab_id_time_event_before_key_in_box")]
        TimeEventBeforeKeyInBox,
        [EnumMember(Value = "lab_id_writeable_trigger_levels")]
        WriteableTriggerLevels
    }
}
