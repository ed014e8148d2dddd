/*
 * Kind-of-description codes, each set explicitly, with gaps at 4, 11 and 15 to 18.
 */
using System.ComponentModel;

namespace BaseData.Iec103
{
    [Description("Kind of Description")]
    public enum Kod
    {
        /// <summary>
        /// A value in a gap, such as 4, can still be cast to Kod, but Enum.IsDefined returns false
        /// for it and ToString gives the bare number.
        /// </summary>
        None = 0,
        
        [Description("Actual Value")]
        ActualValue = 1,

        [Description("Default Value")]
        DefaultValue = 2,

        Range = 3,

        Precision = 5,

        Factor = 6,
        
        [Description("Percent Reference")]
        PercentReference = 7,

        Enumeration = 8,

        Dimension = 9,

        Description = 10,

        [Description("Password Entry")]
        PasswordEntry = 12,

        [Description("Is Read Only")]
        ReadOnly = 13,

        [Description("Is Write Only")]
        WriteOnly = 14,

        [Description("Corresponding Function Type and Information Number")]
        CorrespondingFunctionInformation = 19,

        [Description("Corresponding Event")]
        CorrespondingEvent = 20,
        
        [Description("Enumerated Text Array")]
        EnumeratedTextArray = 21,
        
        [Description("Enumerated Value Array")]
        EnumeratedValueArray = 22,

        [Description("Related Entries")]
        RelatedEntries = 23
    }
}
