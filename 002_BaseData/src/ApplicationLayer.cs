/*
 * Decodes the application-layer part of a DNP message from the flat list of parsed elements in a
 * TSMessage and exposes it as a function, a control, indications and a collection of object
 * headers. The message constructor reads fixed positions first. It then walks the remaining
 * elements and turns each header start into a DnpAPObject, reading its range fields according to
 * the qualifier. The copy constructor behind Clone makes a new control and new object copies, so a
 * clone can be edited apart from its source.
 */
using System;
using BaseData.Messages;

namespace BaseData
{
    public class ApplicationLayer : System.ICloneable
    {
        private BaseData.Dnp.APFunction     function;
        private BaseData.Dnp.APControl      control;
        private BaseData.Dnp.Indications    indications;
        /// <summary>
        /// Filled only by the constructors; the property has no setter, so callers add to this
        /// collection rather than replace it.
        /// </summary>
        private DnpAPObjectCollection       objects;

        public BaseData.Dnp.APFunction Function
        {
            get {return function;}
            set {function = value;}
        }
        public BaseData.Dnp.APControl Control
        {
            get {return control;}
            set {control = value;}
        }
        public BaseData.Dnp.Indications Indications
        {
            get {return indications;}
            set {indications = value;}
        }
        public DnpAPObjectCollection Objects
        {
            get {return objects;}
        }
        public ApplicationLayer()
        {
            Control = new BaseData.Dnp.APControl();
            objects = new DnpAPObjectCollection();
        }
        /// <summary>
        /// Chains to the default constructor so Control and Objects exist even when the message is
        /// too short to supply them. Parsed positions 6 and 7 hold the function and the control,
        /// and each is read only when present.
        /// </summary>
        public ApplicationLayer(TSMessage msg) : this()
        {
            if (msg == null)
                throw new System.ArgumentNullException("msg");

            if (msg.ParsedElements.Count > 6)
                Function = (BaseData.Dnp.APFunction)(int)(ulong)msg.ParsedElements[6].ParsedValue;

            if (msg.ParsedElements.Count > 7)
                Control = new BaseData.Dnp.APControl((byte)(ulong)msg.ParsedElements[7].ParsedValue);

            // Objects start at position 8 for master-to-slave messages; a slave-to-master message
            // carries indications there, which moves the start to 9.
            int index = 8;

            if (msg.Direction == MessageDirection.SlaveMaster && msg.ParsedElements.Count > 8) {
                Indications = (BaseData.Dnp.Indications)(int)(ulong)msg.ParsedElements[8].ParsedValue;
                index++;
            }

            while (index < msg.ParsedElements.Count) {
                // A Data element whose object id has point id 0 opens an object header made of
                // group, variation and qualifier; every other element is stepped over one at a
                // time.
                if (msg.ParsedElements[index].ParsedType == ElementType.Data &&
                    msg.ParsedElements[index].ObjectId.PointId == 0) {
                    DnpAPObject apObject = new DnpAPObject();

                    apObject.GroupType = (BaseData.Dnp.APObjectType)(int)(ulong)msg.ParsedElements[index++].ParsedValue;
                    apObject.Variation = (int)(long)msg.ParsedElements[index++].ParsedValue;
                    apObject.Qualifier = new BaseData.Dnp.APQualifier((byte)(ulong)msg.ParsedElements[index++].ParsedValue);

                    // Range and address codes carry a start and a stop value, while single and
                    // variable codes carry one value. For any other code no range elements are
                    // consumed, and Range1 and Range2 keep their defaults.
                    switch (apObject.Qualifier.RangeCode) {
                        case BaseData.Dnp.RangeSpecifierCode.Range8 :
                        case BaseData.Dnp.RangeSpecifierCode.Range16 :
                        case BaseData.Dnp.RangeSpecifierCode.Range32 :
                        case BaseData.Dnp.RangeSpecifierCode.Address8 :
                        case BaseData.Dnp.RangeSpecifierCode.Address16 :
                        case BaseData.Dnp.RangeSpecifierCode.Address32 :
                            apObject.Range1 = (uint)(ulong)msg.ParsedElements[index++].ParsedValue;
                            apObject.Range2 = (uint)(ulong)msg.ParsedElements[index++].ParsedValue;
                            break;

                        case BaseData.Dnp.RangeSpecifierCode.Single8 :
                        case BaseData.Dnp.RangeSpecifierCode.Single16 :
                        case BaseData.Dnp.RangeSpecifierCode.Single32 :
                        case BaseData.Dnp.RangeSpecifierCode.Variable :
                            apObject.Range1 = (uint)(ulong)msg.ParsedElements[index++].ParsedValue;
                            break;
                    }

                    Objects.Add(apObject);
                }
                else {
                    index++;
                }
            }
        }
        protected ApplicationLayer(ApplicationLayer obj)
        {
            if (obj == null)
                throw new System.ArgumentNullException("obj");

            Function    = obj.Function;
            Control     = (BaseData.Dnp.APControl)obj.Control.Clone();
            Indications = obj.Indications;

            objects     = new DnpAPObjectCollection();
            foreach (DnpAPObject apObject in obj.Objects)
                Objects.Add((DnpAPObject)apObject.Clone());
        }
        public object Clone()
        {
            return new ApplicationLayer(this);
        }
    }
}
