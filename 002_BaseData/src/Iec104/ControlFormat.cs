namespace BaseData.Iec104
{
    public enum ControlFormat
    {
        IFormat, /*Numbered information delivery and supervisory*/
        SFormat, /*Numbered supervisory functions It has a sequence number only*/
        UFormat = 3,  /*Unnumbered information delivery and control: the combination of U control field and L=0 (the length of APDU) indicates a timeout*/
    }
}
