/*
 * Attaches a GUI name to a property; the constructor sets the name and GuiName reads it back.
 */
using System;

namespace BaseData
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExchangeGuiAttribute : Attribute
    {
        private string guiName;

        public ExchangeGuiAttribute(string guiName)
        {
            this.guiName = guiName;
        }

        public string GuiName
        {
            get
            {
                return this.guiName;
            }
        }
    }
}
