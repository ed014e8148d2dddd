/*
 * Type-of-order codes, set explicitly in blocks: orders below 32, end-of-transmission codes from
 * 32 to 40, and transmission results from 64 to 69. None is 0 and hidden from the grid.
 */
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace BaseData.Iec103
{
    [Description("Type of Order")]
    public enum Too
    {
        [Browsable(false)]
        None = 0,

        [Description("Selection of fault")]
        Select = 1,

        [Description("Request Disturbance Data")]
        RequestDisturbanceData = 2,

        [Description("Abort Disturbance Data")]
        AbortDisturbanceData = 3,

        /// <summary>
        /// Request and abort pairs differ by one: 2 and 3 for disturbance data, 8 and 9 for a
        /// channel, and 16 and 17 for tags. Value 24 has no abort partner.
        /// </summary>
        [Description("Request for Channel")]
        RequestChannel = 8,

        [Description("Abort of Channel")]
        AbortChannel = 9,

        [Description("Request for Tags")]
        RequestTags = 16,

        [Description("Abort of Tags")]
        AbortTags = 17,

        [Description("Request for a List of Disturbance Data")]
        RequestListDisturbanceData = 24,

        /// <summary>
        /// End codes come in threes for each data kind, in the order without abortion, aborted by
        /// control system, then aborted by protection equipment. The ranges are 32 to 34 for
        /// disturbance data, 35 to 37 for a channel and 38 to 40 for tags.
        /// </summary>
        [Description("End of Disturbance Data Transmission without Abortion")]
        EndDisturbanceData = 32,

        [Description("End of Disturbance Data Transmission with Abortion by Control System")]
        EndDisturbanceDataAbortCtl = 33,

        [Description("End of Disturbance Data Transmission with Abortion by Protection Equipment")]
        EndDisturbanceDataAbortPE = 34,

        [Description("End of Channel Transmission without Abortion")]
        EndChannelData = 35,

        [Description("End of Channel Transmission with Abortion by Control System")]
        EndChannelDataAbortCtl = 36,

        [Description("End of Channel Data Transmission with Abortion by Protection Equipment")]
        EndChannelDataAbortPE = 37,

        [Description("End of Tag Transmission without Abortion")]
        EndTagData = 38,

        [Description("End of Tag Transmission with Abortion by Control System")]
        EndTagDataAbortCtl = 39,

        [Description("End of Tag Data Transmission with Abortion by Protection Equipment")]
        EndTagDataAbortPE = 40,

        /// <summary>
        /// Results come in pairs, with the even value for success and the next odd value for
        /// failure; for example, 66 is channel success and 67 is channel failure.
        /// </summary>
        [Description("Disturbance Data Transmitted Successfully")]
        DisturbanceDataTransmittedSuccess = 64,

        [Description("Disturbance Data Transmitted not Successfully")]
        DisturbanceDataTransmittedNotSuccess = 65,

        [Description("Channel Data Transmitted Successfully")]
        ChannelDataTransmittedSuccess = 66,

        [Description("Channel Data Transmitted not Successfully")]
        ChannelDataTransmittedNotSuccess = 67,

        [Description("Tag Data Transmitted Successfully")]
        TagDataTransmittedSuccess = 68,

        [Description("Tag Data Transmitted not Successfully")]
        TagDataTransmittedNotSuccess = 69
    }
}
