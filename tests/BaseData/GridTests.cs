/*
 * Tests the reflection helpers that turn enum values and attribute marks into text for a property
 * grid and read that text back. Enums lists, names and parses values, including flag sets, "value:
 * description" forms and lists filtered by protocol or by the balanced/unbalanced Prm flag.
 * Attributes reads display, category, protocol and class marks from properties and fields. The
 * type converters are checked by round trips, including one under a culture with a comma decimal.
 * The UI editors run through Grid, which stands in for the property grid, and a Windows Forms
 * timer drives the file dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BaseData;
using BaseData.Dnp;
using BaseData.Iec101;
using Xunit;
using Iec101Type = BaseData.Iec101.TypeIdentification;

namespace Tests.BaseData
{
    public class GridTests
    {
        static ListCollection<string> Names(params string[] names) { return new ListCollection<string>(names); }

        [Fact]
        public void EnumListsShowDescriptionsOfBrowsableValues()
        {
            // With no value, EnumList gives the descriptions of every browsable field; passing
            // 0x85 keeps only the flags set in that value.
            Assert.Equal(new[] { "On-line", "Restart", "Communications lost", "Remote forced data", "Local forced data", "Chatter filter" }, Enums.EnumList(typeof(APObjDIQualities)));
            Assert.Equal(new[] { "On-line", "Communications lost" }, Enums.EnumList(typeof(APObjDIQualities), 0x85));
            // For 0x02 the On-line bit is clear, so EnumValueList shows its alternate text
            // Off-line, together with the set Restart flag.
            Assert.Equal(new[] { "Off-line", "Restart" }, Enums.EnumValueList(typeof(APObjDIQualities), 0x02));
            Assert.Equal("1: Buffer Overflow", Enums.EnumValueList(typeof(APObj0Var))[1]);
            Assert.Equal(new[] { "250: Authentication Version" }, Enums.EnumValueList(new ListCollection<APObj0Var> { APObj0Var.AuthVersion }));
            // 7 is not a defined value: EnumName gives null, EnumDescription falls back to the
            // number as text, and EnumValueName uses the field name in place of the description.
            Assert.Equal(new[] { "Set", null, "Authentication Version", "7", "Authentication Version", "7", "250: Authentication Version", "250: AuthVersion", "250: Authentication Version" },
                new[] { Enums.EnumName(typeof(APObj0Var), 249), Enums.EnumName(typeof(APObj0Var), 7), Enums.EnumDescription(typeof(APObj0Var), 250), Enums.EnumDescription(typeof(APObj0Var), 7),
                    Enums.EnumDescription(APObj0Var.AuthVersion), Enums.EnumDescription((APObj0Var)7), Enums.EnumValueDescription(APObj0Var.AuthVersion), Enums.EnumValueName(APObj0Var.AuthVersion),
                    Enums.EnumValueDescription(typeof(APObj0Var), 250) });
        }

        [Fact]
        public void EnumValuesReadNamesDescriptionsAndNumbers()
        {
            Assert.Equal(APObj0Var.BufferOverflow, Enums.EnumValue<APObj0Var>("Buffer Overflow"));
            Assert.Equal(249, Enums.EnumValue(typeof(APObj0Var), "Set"));
            // Parsing accepts either field names or descriptions, so Online (a name) plus Chatter
            // filter (a description) gives 0x21, which makes Online 0x01 and Chatter 0x20.
            Assert.Equal(APObjDIQualities.Online | APObjDIQualities.Chatter, Enums.EnumValue<APObjDIQualities>(Names("On-line", "Chatter")));
            Assert.Equal(0x21, Enums.EnumValue(typeof(APObjDIQualities), Names("Online", "Chatter filter")));
            // Off-line is the clear form of On-line, so Off-line with Restart yields only
            // Restart's 0x02, while On-line with Restart yields 0x03.
            Assert.Equal(0x02, Enums.EnumValueValue(typeof(APObjDIQualities), Names("Off-line", "Restart")));
            Assert.Equal(0x03, Enums.EnumValueValue(typeof(APObjDIQualities), Names("On-line", "Restart")));
            Assert.Equal(APObj0Var.Set, Enums.EnumValueValue<APObj0Var>("249: Set"));
            Assert.Equal(250, Enums.EnumValueValue(typeof(APObj0Var), "250: Authentication Version"));
            EnumDescription<APObj0Var> first = Enums.EnumDescriptionList<APObj0Var>()[1];
            Assert.Equal(APObj0Var.BufferOverflow + " 1: Buffer Overflow", first.EnumValue + " " + first.Description);
            Assert.Equal(255, Enums.EnumDescriptionList(typeof(APObj0Var))[10].EnumValue);
            // Text that matches no name or description throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Enums.EnumValue<APObj0Var>("Nothing"));
        }

        [Fact]
        public void ProtocolListsFilterByModePrmAndProtocol()
        {
            // The balanced and unbalanced lists keep only the values whose Prm mark matches the
            // given flag; a value that fails the filter, such as 8 when balanced with Prm set,
            // gives a null name.
            Assert.Equal(new[] { "Reset Link (Confirm)", "Reset User (Confirm)", "Test (Confirm)", "User Data (Confirm)", "User Data (No Confirm)", "Link Status (Respond)" },
                Enums.EnumBalancedPrmList(typeof(DLFunction), true));
            Assert.Equal(new[] { "Ack", "Nack", "User Data", "Data not Avaliable", "Status of Link", "Link Service Not Functioning", "Link Service Not Implemented" },
                Enums.EnumUnbalancedPrmList(typeof(DLFunction), false));
            Assert.Equal(new[] { "Ack", "ReqResetTest", null, "RspUserData", "Access Demand" },
                new[] { Enums.EnumBalancedPrmDescription(false, (DLFunction)0), Enums.EnumBalancedPrmName(true, (DLFunction)2), Enums.EnumBalancedPrmName(true, (DLFunction)8),
                    Enums.EnumUnbalancedPrmName(false, (DLFunction)8), Enums.EnumUnbalancedPrmDescription(true, (DLFunction)8) });

            // C_SC_TA_1 is listed for IEC 60870-5-104 but not for IEC 60870-5-101, and its
            // description under 101 is null.
            Assert.DoesNotContain("Single Command Time Tagged", Enums.ProtocolList(typeof(Iec101Type), "IEC 60870-5-101"));
            Assert.Contains("Single Command Time Tagged", Enums.ProtocolList(typeof(Iec101Type), "IEC 60870-5-104"));
            Assert.Contains("58: Single Command Time Tagged", Enums.ProtocolValueList(typeof(Iec101Type), "IEC 60870-5-104"));
            Assert.DoesNotContain("58: Single Command Time Tagged", Enums.ProtocolValueList(typeof(Iec101Type), "IEC 60870-5-101"));
            Assert.Equal(new[] { null, "Single Command Time Tagged", "C_SC_TA_1", "M_SP_NA_1" },
                new[] { Enums.ProtocolDescription(Iec101Type.C_SC_TA_1, "IEC 60870-5-101"), Enums.ProtocolDescription(Iec101Type.C_SC_TA_1, "IEC 60870-5-104"),
                    Enums.ProtocolName(Iec101Type.C_SC_TA_1, "IEC 60870-5-104"), Enums.ProtocolName(Iec101Type.M_SP_NA_1, "DNP3 Serial") });
        }

        [Fact]
        public void AttributesReadTheMarksOfPropertiesAndFields()
        {
            Type entry = typeof(TSEntry);
            // A property that does not exist gives an empty display name, not null or an
            // exception.
            Assert.Equal(new[] { "Log File Name", "", "Browse or enter log file name.", "Event Options", "Master Filter" },
                new[] { Attributes.PropertyDisplayName(entry, "LogFileName"), Attributes.PropertyDisplayName(entry, "Missing"), Attributes.PropertyDescription(entry, "LogFileName"),
                    Attributes.PropertyCategory(entry, "LogFileName"), Attributes.PropertyDisplayName(entry, "MasterFilter") });
            Assert.Equal(new[] { false, true, true, true, false, true, false, false },
                new[] { Attributes.PropertyBrowsable(entry, "MasterFilter"), Attributes.PropertyBrowsable(entry, "LogFileName"), Attributes.PropertyAdvanced(entry, "MasterFilter"),
                    Attributes.PropertyProtocol(entry, "Indications", "DNP3 Serial"), Attributes.PropertyProtocol(entry, "Indications", "IEC 60870-5-101"),
                    Attributes.FcvAttribute(typeof(DLFunction), "ReqResetTest"), Attributes.PrmAttribute(typeof(DLFunction), "RspAck"), Attributes.FieldBrowsable(typeof(APObjDIQualities), "State") });
            Assert.Equal(new[] { "On-line", "Off-line" }, Attributes.FieldDisplayedAsAttribute(typeof(APObjDIQualities), "Online"));
            // Restart has no alternate-text mark, so the call returns null.
            Assert.Null(Attributes.FieldDisplayedAsAttribute(typeof(APObjDIQualities), "Restart"));
            Assert.Equal(new[] { "Carry", "Counter Adjusted", "Invalid" }, Attributes.PropertyDisplayedAsAttribute(typeof(Bcr), "Quality"));
            Assert.Equal("Binary counter reading with quality descriptor", Attributes.TypeDescription(typeof(Bcr)));
            // VariationAttribute and QualityAttribute return the enum types marked on an object
            // type, or null where there is no mark; a member that does not exist gives
            // GroupClass.Static.
            Assert.Equal(new[] { typeof(APObj1Var), typeof(APObjDIQualities), null },
                new[] { Attributes.VariationAttribute(typeof(APObjectType), "Binary"), Attributes.QualityAttribute(typeof(APObjectType), "Binary"), Attributes.QualityAttribute(typeof(APObjectType), "DeviceAttribute") });
            Assert.Equal(new[] { GroupClass.Event, GroupClass.Static }, new[] { Attributes.GroupClassAttribute(typeof(APObjectType), "BinaryException"), Attributes.GroupClassAttribute(typeof(APObjectType), "Missing") });
            Assert.Equal(new[] { ClassType.Class1, ClassType.None }, new[] { Attributes.ClassAttribute(typeof(Iec101Type), "M_SP_TA_1"), Attributes.ClassAttribute(typeof(Iec101Type), "C_SC_TA_1") });
        }

        [Theory]
        [InlineData(APObj0Var.AuthVersion, true, "Variation:Authentication Version,Writable:True")]
        [InlineData(APObj0Var.BufferOverflow, false, "Variation:Buffer Overflow,Writable:False")]
        public void ClassConverterReadsBackItsOwnText(APObj0Var variation, bool writable, string text)
        {
            // The converter writes each property as Name:Value separated by commas, and
            // ConvertFromString parses that same text back into an equal object.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(DeviceAttributeVariation));
            Assert.Equal(text, converter.ConvertToString(new DeviceAttributeVariation(variation, writable)));
            DeviceAttributeVariation back = (DeviceAttributeVariation)converter.ConvertFromString(text);
            Assert.Equal(variation, back.Variation);
            Assert.Equal(writable, back.Writable);
        }

        /// <summary>A grid item with a fractional field, shown through ClassTypeConverter.</summary>
        [TypeConverter(typeof(ClassTypeConverter<Scale>))]
        public class Scale
        {
            [DisplayName("Gain")]
            public double Gain { get; set; }
        }

        [Fact]
        public void ClassConverterReadsBackAFractionUnderACommaCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes 1.5 as "1,5", which clashes with the comma between fields, so this
            // checks that the text still parses back to 1.5; the caller's culture is restored in
            // finally.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Scale));
                Assert.Equal(1.5, ((Scale)converter.ConvertFromString(converter.ConvertToString(new Scale { Gain = 1.5 }))).Gain);
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Theory]
        [InlineData(0xA5, "Seq:5,Invalid,Carry")]
        [InlineData(0x45, "Seq:5,Valid,Counter Adjusted")]
        public void QualityConverterShowsFlagsAndReadsThemBack(byte quality, string text)
        {
            // Both bytes share the low bits 5, shown as Seq:5; the top bits give the flags, with
            // 0x80 for Invalid (Valid when clear), 0x40 for Counter Adjusted and 0x20 for Carry.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Bcr));
            Assert.Equal(text, converter.ConvertToString(new Bcr(quality)));
            Assert.Equal(quality, (byte)(Bcr)converter.ConvertFromString(text));
        }

        /// <summary>Stands in for the property grid: the context of one property and the drop-down service.</summary>
        class Grid : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            public object Instance { get; set; }
            public PropertyDescriptor PropertyDescriptor { get; set; }
            /// <summary>
            /// DropDownControl hands the editor's control to this callback, so a test can read and
            /// change the control before EditValue returns.
            /// </summary>
            public Action<Control> DropDown;
            public IContainer Container { get { return null; } }
            public void OnComponentChanged() { }
            public bool OnComponentChanging() { return true; }
            /// <summary>
            /// Editors ask the context for IWindowsFormsEditorService, and this returns the Grid
            /// itself so drop-downs reach DropDown.
            /// </summary>
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { DropDown(control); }
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }

            /// <summary>
            /// Points the context at the named property of owner, gets that property's UITypeEditor
            /// and runs EditValue with this object as both context and service provider; the edited
            /// value is returned.
            /// </summary>
            public object Edit(object owner, string property, object value)
            {
                Instance = owner;
                PropertyDescriptor = TypeDescriptor.GetProperties(owner)[property];
                UITypeEditor editor = (UITypeEditor)PropertyDescriptor.GetEditor(typeof(UITypeEditor));
                return editor.EditValue(this, this, value);
            }
        }

        [Fact]
        public void FlagEditorChecksTheSetFlagsAndCombinesTheChecked()
        {
            List<string> shown = new List<string>();
            Grid grid = new Grid();
            grid.DropDown = control =>
            {
                // The box opens with All Stations and Local checked; the first checked item is
                // unchecked and item 2 is checked, so the result is Class2 | Local.
                CheckedListBox box = (CheckedListBox)control;
                foreach (object item in box.CheckedItems)
                    shown.Add(item.ToString());
                box.SetItemChecked(box.Items.IndexOf(box.CheckedItems[0]), false);
                box.SetItemChecked(2, true);
            };
            object value = grid.Edit(new TSEntry(), "Indications", Indications.AllStation | Indications.Local);
            Assert.Equal(new[] { "All Stations", "Local" }, shown);
            Assert.Equal(Indications.Class2 | Indications.Local, value);
        }

        /// <summary>
        /// Depth-first search through nested child controls; it returns the first control that
        /// matches, or null.
        /// </summary>
        static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                Control found = match(child) ? child : Find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void FileNameEditorPicksAFileInTheDialog()
        {
            // picked is an existing temporary file, so the Open dialog accepts it; shown is the
            // text the name box must hold before the timer acts.
            string picked = Path.GetTempFileName(), preset = null, shown = "EventLog.txt";
            // A Windows Forms timer ticks on the UI message loop, which the modal dialog keeps
            // running, so the handler runs while Edit is blocked in ShowDialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The newest open form is taken as the dialog; until it exists and its name box
                // shows the expected text, the tick returns and tries again 200 ms later.
                Form dialog = Application.OpenForms.Count == 0 ? null : Application.OpenForms[Application.OpenForms.Count - 1];
                Control name = dialog == null ? null : Find(dialog, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown && c.Text == shown);
                if (name == null) return;
                timer.Stop();
                // The dialog title is recorded to show that the editor takes it from the
                // property's description.
                preset = dialog.Text;
                name.Text = picked;
                ((Button)Find(dialog, c => c is Button && c.Text == "Open")).PerformClick();
            };
            timer.Start();
            Grid grid = new Grid();
            Assert.Equal(picked, grid.Edit(new TSEntry(), "LogFileName", "EventLog.txt"));
            Assert.Equal("Browse or enter log file name.", preset);
            // With a null starting value the name box is expected to be empty, so the second run
            // waits for empty text.
            shown = "";
            timer.Start();
            Assert.Equal(picked, grid.Edit(new TSEntry(), "LogFileName", null));
            Assert.Equal(UITypeEditorEditStyle.Modal, ((UITypeEditor)grid.PropertyDescriptor.GetEditor(typeof(UITypeEditor))).GetEditStyle(grid));
            // GetTempFileName created the file, so it is removed here.
            File.Delete(picked);
        }
    }
}
