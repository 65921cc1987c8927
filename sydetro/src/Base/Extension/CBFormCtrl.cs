/*
 * Captures a WinForms control as its type name, its namespace and a table of its property values
 * whose types are serializable, in a class that is itself marked serializable. The static Format
 * registers a clipboard data format named after this class's full name.
 */
#define TRACE
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace sydetro.Base.Extension
{
    [Serializable]
    public class CBFormCtrl
    {
        private static DataFormats.Format format;
        private string ctrlName;
        private string partialName;
        private Hashtable propertyList = new Hashtable();

        static CBFormCtrl()
        {
            format = DataFormats.GetFormat(typeof(CBFormCtrl).FullName);
        }

        public static DataFormats.Format Format
        {
            get { return format; }
        }

        public string CtrlName
        {
            get { return ctrlName; }
            set { ctrlName = value; }
        }

        public string PartialName
        {
            get { return partialName; }
            set { partialName = value; }
        }

        public Hashtable PropertyList
        {
            get { return propertyList; }
        }

        public CBFormCtrl()
        {
        }

        public CBFormCtrl(Control ctrl)
        {
            CtrlName = ctrl.GetType().Name;
            PartialName = ctrl.GetType().Namespace;

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(ctrl);
            // If a property's getter throws, the message is traced and that property is skipped so
            // the capture goes on. A name already in the table makes Hashtable.Add throw, and that
            // property is skipped the same way.
            foreach (PropertyDescriptor property in properties)
            {
                try
                {
                    if (property.PropertyType.IsSerializable)
                        propertyList.Add(property.Name, property.GetValue(ctrl));
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }
        }
    }
}
