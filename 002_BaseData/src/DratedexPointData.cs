/*
 * Holds one point's identity together with its value, relay-control and authentication payloads,
 * and makes deep copies of it. Every public constructor first chains to the parameterless one,
 * which fills all four members with fresh default objects, and then replaces only the members its
 * arguments supply, so a point built for a numeric value still carries non-null relay-control and
 * authentication objects. The typed overloads put each integer, floating or string value into a
 * DratedexTypeData, optionally with a quality word and a timestamp, and set the chosen PointType
 * on a clone of the supplied id. Clone goes through the protected copy constructor, which clones
 * each of the four members in turn.
 */
using System;

namespace BaseData
{
    /// <summary>
    /// Binary serialization of this class also walks the four member objects, so their types have
    /// to be serializable as well.
    /// </summary>
    [Serializable]
    public class DratedexPointData : ICloneable
    {
        DratedexObjectId pointId;
        DratedexTypeData pointData;
        DnpRelayControl pointRelayControl;
        DnpAuthentication pointAuthentication;

        /// <summary>
        /// Gives every member a non-null default. The copy constructor calls Clone on all four
        /// members, so the other constructors rely on this chaining before they overwrite a subset.
        /// </summary>
        public DratedexPointData()
        {
            PointId = new DratedexObjectId();
            PointData = new DratedexTypeData();
            PointRelayControl = new DnpRelayControl();
            PointAuthentication = new DnpAuthentication();
        }

        /// <summary>
        /// Clones all three supplied objects and keeps the PointType already in the id.
        /// Authentication keeps the default from the chained constructor. Each argument must be
        /// non-null, because Clone is called on it.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, DratedexTypeData pointData, DnpRelayControl pointRelayControl) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointData = (DratedexTypeData)pointData.Clone();
            PointRelayControl = (DnpRelayControl)pointRelayControl.Clone();
        }

        /// <summary>
        /// PointType is set on the object returned by pointId.Clone(), not on the caller's
        /// argument. Relay control and authentication stay at their defaults.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, DratedexTypeData pointData) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = (DratedexTypeData)pointData.Clone();
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, DnpRelayControl pointRelayControl) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointRelayControl = (DnpRelayControl)pointRelayControl.Clone();
        }

        /// <summary>
        /// The value overloads that follow differ only in the value's type and in whether they also
        /// take a quality word and a DateTime. This one passes the Int16 with no quality and no
        /// timestamp.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int16 value16) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value16);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int16 value16, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value16, quality);
        }

        /// <summary>
        /// The timestamp variants build the value first and then assign PointData.Timestamp, so
        /// whatever timestamp the DratedexTypeData constructor set is replaced by a
        /// DratedexDateTime wrapping dateTime.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int16 value16, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value16, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int32 value32) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value32);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int32 value32, UInt64 quality)
            : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value32, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int32 value32, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value32, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int64 value64)
            : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int64 value64, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int64 value64, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, float value32) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            // The float is widened to double before storage, so it keeps float precision: 0.1f is
            // stored as about 0.10000000149, not 0.1.
            PointData = new DratedexTypeData((double)value32);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, float value32, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData((double)value32, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, float value32, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData((double)value32, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, double value64) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, double value64, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, double value64, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt16 value16) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            // UInt16 is cast to long, so every value from 0 to 65535 is stored as a non-negative
            // long.
            PointData = new DratedexTypeData((long)value16);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt16 value16, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData((long)value16, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt16 value16, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData((long)value16, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt32 value32) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            // UInt32 also goes through long, which holds every value up to 4294967295 without
            // turning negative.
            PointData = new DratedexTypeData((long)value32);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt32 value32, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData((long)value32, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt32 value32, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData((long)value32, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt64 value64) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            // Passed without a cast. A cast to long would make values above Int64.MaxValue
            // negative, for example UInt64.MaxValue would become -1.
            PointData = new DratedexTypeData(value64);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt64 value64, UInt64 quality) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64, quality);
        }

        public DratedexPointData(DratedexObjectId pointId, PointType pointType, UInt64 value64, UInt64 quality, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value64, quality);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        /// <summary>
        /// Stores the string as the value. Strings have no overload with a quality word or a
        /// timestamp.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, string value) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value);
        }

        /// <summary>
        /// Timestamp-only point: the value is fixed at 0 as a long, and only the timestamp carries
        /// information.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(0L);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        /// <summary>
        /// The only timestamped overload without a quality argument. It passes the Int32 value
        /// alone and then sets the timestamp.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, Int32 value32, DateTime dateTime) : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointData = new DratedexTypeData(value32);
            PointData.Timestamp = new DratedexDateTime(dateTime);
        }

        /// <summary>
        /// Replaces only the default authentication. PointData and PointRelayControl stay at their
        /// parameterless defaults.
        /// </summary>
        public DratedexPointData(DratedexObjectId pointId, PointType pointType, DnpAuthentication authentication)
            : this()
        {
            PointId = (DratedexObjectId)pointId.Clone();
            PointId.PointType = pointType;
            PointAuthentication = (DnpAuthentication)authentication.Clone();
        }

        /// <summary>
        /// These setters store the given reference as it is, without cloning. If any member is set
        /// to null, a later Clone of this point throws a NullReferenceException in the copy
        /// constructor.
        /// </summary>
        public DratedexObjectId PointId
        {
            get
            {
                return pointId;
            }
            set
            {
                pointId = value;
            }
        }

        public DratedexTypeData PointData
        {
            get
            {
                return pointData;
            }
            set
            {
                pointData = value;
            }
        }

        public DnpRelayControl PointRelayControl
        {
            get
            {
                return pointRelayControl;
            }
            set
            {
                pointRelayControl = value;
            }
        }

        public DnpAuthentication PointAuthentication
        {
            get
            {
                return pointAuthentication;
            }
            set
            {
                pointAuthentication = value;
            }
        }

        /// <summary>
        /// Makes the deep copy by cloning each member. A null source throws ArgumentNullException,
        /// and a source with any of its four members null fails when Clone is called on that
        /// member.
        /// </summary>
        protected DratedexPointData(DratedexPointData obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            PointId = (DratedexObjectId)obj.PointId.Clone();
            PointData = (DratedexTypeData)obj.PointData.Clone();
            PointRelayControl = (DnpRelayControl)obj.PointRelayControl.Clone();
            PointAuthentication = (DnpAuthentication)obj.PointAuthentication.Clone();
        }

        #region ICloneable Members

        /// <summary>
        /// Returns the copy typed as object, as ICloneable requires, so callers cast it back to
        /// DratedexPointData.
        /// </summary>
        public object Clone()
        {
            return new DratedexPointData(this);
        }

        #endregion
    }
}
