/*
 * Defines small data holders that pair names with values, store colours as plain channels, and
 * attach named float ranges to a DataTable. ColorStruct turns a System.Drawing.Color into three
 * int channels plus a flag, and can rebuild it. It also converts to and from a text form through
 * iasm.Convert. NameDataTable keeps a DataTable alongside a list of NameMinMax ranges, filled by
 * its constructors or by AddBackArea. NameValueArray flattens a list of NameValue into two
 * parallel string arrays, and NameBytes carries fixed ProtoBuf field numbers for binary
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Media;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// All three strings start as empty rather than null, and the parameterless constructor keeps
    /// those defaults.
    /// </summary>
    public class EncIDPW
    {
        public String ProductID = "", UserID = "", PWD = "";

        public EncIDPW()
        { }

        /// <summary>
        /// The arguments are stored as given, so passing null here replaces the empty-string
        /// defaults with null.
        /// </summary>
        public EncIDPW(String m_ProductID, String m_UserID, String m_PWD)
        {
            this.ProductID = m_ProductID;
            this.UserID = m_UserID;
            this.PWD = m_PWD;
        }
    }

    /// <summary>
    /// Alpha is not stored, so ToColor always returns a fully opaque colour even when the source
    /// colour was translucent.
    /// </summary>
    [Serializable]
    public class ColorStruct
    {
        //----------------------------------------------------------------------
        public int R;
        public int G;
        public int B;

        /// <summary>
        /// From sets this to true and nothing here clears it. A default-constructed instance has
        /// false with R, G and B all 0, which ToColor would still turn into black.
        /// </summary>
        public bool HaveColor;

        //----------------------------------------------------------------------
        public ColorStruct()
        {
        }

        public ColorStruct(Color clr)
        {
            From(clr);
        }

        /// <summary>
        /// Every setter path (the constructor, ColorStr and Color) ends here, so this is the single
        /// place where channels and HaveColor change together.
        /// </summary>
        public void From(Color clr)
        {
            R = clr.R;
            G = clr.G;
            B = clr.B;
            HaveColor = true;
        }

        public Color ToColor()
        {
            // Color.FromArgb throws ArgumentException when any channel is outside 0 to 255.
            // Because the fields are public ints, values assigned directly must stay in that
            // range.
            return Color.FromArgb(R, G, B);
        }

        /// <summary>
        /// The getter formats the current opaque colour through iasm.Convert.ToColor. The setter
        /// accepts either that comma-separated form or a single integer.
        /// </summary>
        public String ColorStr
        {
            get
            {
                return iasm.Convert.ToColor(ToColor());
            }
            set
            {
                int _colorInt = 0;
                // A value with a comma is parsed by iasm.Convert.ToColor and packed with ToArgb.
                // Anything else goes through ToInteger as a packed ARGB number, so "16711680"
                // (0x00FF0000) gives R=255, G=0, B=0.
                if (value.IndexOf(",") >= 0)
                    _colorInt = iasm.Convert.ToColor(value).ToArgb();
                else
                    _colorInt = value.ToInteger();

                // FromArgb(int) splits the 32 bits into alpha, red, green and blue bytes, and From
                // then keeps only red, green and blue.
                var _color = Color.FromArgb(_colorInt);
                From(_color);
            }
        }

        public Color Color
        {
            get
            {
                return ToColor();
            }
            set
            {
                // Assigning Color.Empty is ignored, so the previous channels and HaveColor stay as
                // they were.
                if (!value.IsEmpty) From(value);
            }
        }
    }

    /// <summary>
    /// Both the key and the value are integers. The parameterless constructor leaves both at 0.
    /// </summary>
    [Serializable]
    public class IntNameValue
    {
        //----------------------------------------------------------------------
        public IntNameValue()
        {
        }

        public IntNameValue(int m_Name, int m_Value)
        {
            this.Name = m_Name;
            this.Value = m_Value;
        }

        //----------------------------------------------------------------------
        public int Name { get; set; }

        public int Value { get; set; }
    }

    /// <summary>
    /// A string name paired with an integer value. The parameterless constructor leaves Name null
    /// and Value 0.
    /// </summary>
    [Serializable]
    public class NameIntValue
    {
        //----------------------------------------------------------------------
        public NameIntValue()
        {
        }

        public NameIntValue(string m_Name, int m_Value)
        {
            this.Name = m_Name;
            this.Value = m_Value;
        }

        //----------------------------------------------------------------------
        public string Name { get; set; }

        public int Value { get; set; }
    }

    /// <summary>
    /// A named float range. Nothing checks that Min is not greater than Max.
    /// </summary>
    [Serializable]
    public class NameMinMax
    {
        //----------------------------------------------------------------------
        public NameMinMax()
        {
        }

        public NameMinMax(String _Name, float _Min, float _Max)
        {
            Name = _Name;
            Min = _Min;
            Max = _Max;
        }

        //----------------------------------------------------------------------
        public String Name { get; set; }

        public float Min { get; set; }

        public float Max { get; set; }
    }

    /// <summary>
    /// BackArea is created at declaration, so it is never null whichever constructor runs. The
    /// overloads add zero, one, two or four ranges in argument order, and AddBackArea appends more
    /// afterwards.
    /// </summary>
    [Serializable]
    public class NameDataTable
    {
        public List<NameMinMax> BackArea = new List<NameMinMax>();

        //----------------------------------------------------------------------
        public NameDataTable()
        {
        }

        public NameDataTable(string m_Name, string m_Display, DataTable m_Value)
        {
            this.Name = m_Name;
            this.Display = m_Display;
            this.Value = m_Value;
        }

        public NameDataTable(string m_Name, string m_Display, DataTable m_Value
            , string _MinMaxName, float _Min, float _Max)
        {
            this.Name = m_Name;
            this.Display = m_Display;
            this.Value = m_Value;
            BackArea.Add(new NameMinMax(_MinMaxName, _Min, _Max));
        }

        public NameDataTable(string m_Name, string m_Display, DataTable m_Value
            , String _MinMaxName, float _Min, float _Max
            , String _MinMaxName2, float _Min2, float _Max2)
        {
            this.Name = m_Name;
            this.Display = m_Display;
            this.Value = m_Value;
            BackArea.Add(new NameMinMax(_MinMaxName, _Min, _Max));
            BackArea.Add(new NameMinMax(_MinMaxName2, _Min2, _Max2));
        }

        /// <summary>
        /// The four ranges are appended in the order given, so BackArea[0] is the first triple and
        /// BackArea[3] the last.
        /// </summary>
        public NameDataTable(string m_Name, string m_Display, DataTable m_Value
            , String _MinMaxName, float _Min, float _Max
            , String _MinMaxName2, float _Min2, float _Max2
            , String _MinMaxName3, float _Min3, float _Max3
            , String _MinMaxName4, float _Min4, float _Max4)
        {
            this.Name = m_Name;
            this.Display = m_Display;
            this.Value = m_Value;
            BackArea.Add(new NameMinMax(_MinMaxName, _Min, _Max));
            BackArea.Add(new NameMinMax(_MinMaxName2, _Min2, _Max2));
            BackArea.Add(new NameMinMax(_MinMaxName3, _Min3, _Max3));
            BackArea.Add(new NameMinMax(_MinMaxName4, _Min4, _Max4));
        }

        public void AddBackArea(String _Name, float _Min, float _Max)
        {
            BackArea.Add(new NameMinMax(_Name, _Min, _Max));
        }

        //----------------------------------------------------------------------
        public string Name { get; set; }

        public string Display { get; set; }

        public DataTable Value { get; set; }


    }

    /// <summary>
    /// Name and Value stay null until FromListNameValue fills a new instance.
    /// </summary>
    public class NameValueArray
    {
        public String[] Name = null, Value = null;

        //----------------------------------------------------------------------
        public NameValueArray()
        {
        }

        /// <summary>
        /// The method ignores the instance it is called on and returns a fresh object. For an empty
        /// list both arrays remain null rather than empty. For two items each array has length 2,
        /// and index i holds source[i].
        /// </summary>
        public NameValueArray FromListNameValue(List<NameValue> source)
        {
            NameValueArray Result = new NameValueArray();

            if (source.Count > 0)
            {
                Result.Name = new String[source.Count];
                Result.Value = new String[source.Count];

                for (int i = 0; i < source.Count; i++)
                {
                    Result.Name[i] = source[i].Name;
                    Result.Value[i] = source[i].Value;
                }
            }

            return Result;
        }
    }

    /// <summary>
    /// protobuf-net identifies members by the numbers 10 and 20, not by name, so changing them
    /// breaks reading data that was written earlier. IsRequired makes both members always written.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [Serializable]
    public class NameBytes
    {
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string Name;

        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public byte[] Value;

        //----------------------------------------------------------------------
        public NameBytes()
        {
        }

        public NameBytes(string m_Name, byte[] m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }
    }

    [Serializable]
    public class NameValueObject
    {
        private string _Name;

        //----------------------------------------------------------------------
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Value { get; set; }

        public object Objects { get; set; }

        public bool BoolData { get; set; }

        //----------------------------------------------------------------------
        public NameValueObject()
        {
        }

        /// <summary>
        /// The one-argument form copies the name into Value as well, so both properties read the
        /// same string.
        /// </summary>
        public NameValueObject(string m_Name)
        {
            Name = m_Name;
            Value = m_Name;
        }

        public NameValueObject(string m_Name, string m_Value, object m_Objects, bool m_BoolData)
        {
            Name = m_Name;
            Value = m_Value;
            Objects = m_Objects;
            BoolData = m_BoolData;
        }

        /// <summary>
        /// The integer is stored as its ToString text, so Value is always a string whichever
        /// constructor was used.
        /// </summary>
        public NameValueObject(string m_Name, int m_Value, object m_Objects, bool m_BoolData)
        {
            Name = m_Name;
            Value = m_Value.ToString();
            Objects = m_Objects;
            BoolData = m_BoolData;
        }
    }
}
