/*
 * None comes last, as value 2, and is hidden, so a default value is MasterSlave.
 */
using System.ComponentModel;

namespace BaseData.Messages
{
    public enum MessageDirection
    {
        MasterSlave, 
        SlaveMaster, 

        [Browsable(false)]
        None
    }
}
