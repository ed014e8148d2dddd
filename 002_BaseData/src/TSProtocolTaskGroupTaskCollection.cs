using System;

namespace BaseData
{
  /// <summary>
  /// The tasks of a protocol definition, each named by a string.
  /// </summary>
  [Serializable()]
  public class TSProtocolTaskGroupTaskCollection : ListCollection<string>
  {
  }
}
