using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BaseData
{
  #region TSProtocolDefinition

  /// <summary>
  /// A collection of all transceiver protocol properties defined in the protocol description file
  /// </summary>
  /// <remarks>
  /// <para>
  /// consists of a collection of exchanges
  /// a collection of tasks
  /// a collection of forced errors
  /// a name 
  /// a display name
  /// </para>
  /// </remarks>
  [Serializable()]
  [XmlType(TypeName="ProtocolDefinition")]
  public class TSProtocolDefinition
  {
    #region Fields

    private string name;
    private string displayName;
    private string license;

    private TSExchangeCollection exchanges;
    private TSComponentCollection components;
    private TSForceErrorCollection forceErrors;
    private TSPointInfo pointInfo;
    private TSProtocolDefaults protocolDefaults;
    private TSProtocolTaskGroupTaskCollection tasks;
    private TSProtocolTaskGroupTaskCollection rtuTasks;
    #endregion

    #region Construction

    public TSProtocolDefinition()
    {
      this.exchanges = new TSExchangeCollection();
      this.components = new TSComponentCollection();
      this.forceErrors = new TSForceErrorCollection();
      this.pointInfo = new TSPointInfo();
      this.protocolDefaults = new TSProtocolDefaults();
      this.tasks = new TSProtocolTaskGroupTaskCollection();
      this.rtuTasks = new TSProtocolTaskGroupTaskCollection();
    }
    #endregion

    #region Properties

    [XmlAttribute()]
    public string Name
    {
      get
      {
        return this.name;
      }

      set
      {
        this.name = value;
      }
    }

    [XmlAttribute()]
    public string DisplayName
    {
      get
      {
        return this.displayName;
      }

      set
      {
        this.displayName = value;
      }
    }

    [XmlAttribute()]
    public string License
    {
      get
      {
        return this.license;
      }

      set
      {
        this.license = value;
      }
    }

    /// <summary>
    /// keeps the defaults for the protocol
    /// </summary>
    public TSProtocolDefaults ProtocolDefaults
    {
      get
      {
        return protocolDefaults;
      }
      set
      {
        this.protocolDefaults = value;
      }
    }
    /// <summary>
    /// keeps the point info information for the modal information
    /// </summary>
    public TSPointInfo PointInfo
    {
      get
      {
        return this.pointInfo;
      }
      set
      {
        this.pointInfo = value;
      }
    }
    /// <summary>
    /// returns the forced errors list.
    /// </summary>
    public TSForceErrorCollection ForceErrors
    {
      get
      {
        return this.forceErrors;
      }
    }
    /// <summary>
    /// returns the component list.
    /// </summary>
    public TSComponentCollection Components
    {
      get
      {
        return this.components;
      }
    }
    /// <summary>
    /// returns the exchanges list
    /// </summary>
    public TSExchangeCollection Exchanges
    {
      get
      {
        return this.exchanges;
      }
    }
    /// <summary>
    /// Returns the list of tasks for the protocol.
    /// </summary>
    public TSProtocolTaskGroupTaskCollection Tasks
    {
      get
      {
        return this.tasks;
      }
    }
    /// <summary>
    /// Returns the list of RTU task for the protocol.
    /// </summary>
    public TSProtocolTaskGroupTaskCollection RtuTasks
    {
      get
      {
        return this.rtuTasks;
      }
    }
    #endregion
  }
  #endregion
  #region TSProtocolDefinitionCollection

  /// <summary>
  /// A collection of all transceiver protocol definitions.
  /// </summary>
  [Serializable()]
  public class TSProtocolDefinitionCollection : List<TSProtocolDefinition>
  { }
  #endregion
}
