using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// Value transfer of a field: Data holds "source" + Var.spField + "shown" records joined by
    /// Var.spRecord, spData the records split again; DataTable transfers read DataTB.
    /// </summary>
    public class Transer
    {
        public string Field = "";
        public DataTransferType Type;
        public string Data = "";
        [XmlIgnore]
        public string[] spData = null;
        [XmlIgnore]
        public DataTable DataTB = null;
        public bool isMulti = false;
        public bool isFromDB = false;
    }

    /// <summary>
    /// Field settings of a DataListViewer as saved to and read from its setting XML file.
    /// </summary>
    public class FieldSettingData
    {
        public List<FieldData> Fields = new List<FieldData>();
        public List<DefDataField> DefFields = new List<DefDataField>();
        public List<DefProgramField> DefPromFields = new List<DefProgramField>();
        public List<OrderData> Orders = new List<OrderData>();
        public List<SearchData> Searchs = new List<SearchData>();
        public List<Transer> Transers = new List<Transer>();
        public List<FilterData> Filters = new List<FilterData>();
        public List<DataUnit> DataUnits = new List<DataUnit>();
    }

    /// <summary>
    /// What DBControlMain.CheckAutoLoad found and set up on a form, kept for the later checks.
    /// </summary>
    public class AutoLoadData
    {
        public DBWriteMode Mode;
        public List<FieldData> Fields;
        public List<Transer> Transers;
        public Image TitleBG;
        public Image TitleBGAllowDBNull;
        public Image TitleBGNoneInput;
        public bool WritePageTitleEffect;
        public Label TextLenLabel;
        public bool isSuperUser;
        public Control pControl;
        public ToolTip tp;
        public NameValueCollection nvControlInitVisible;
        public ControlHash AllControls;
        public NameValueCollection BackClrs;
        public List<AutoLoadItemData> items = new List<AutoLoadItemData>();
    }

    /// <summary>
    /// One loaded field of AutoLoadData: its column, value, settings and controls.
    /// </summary>
    public class AutoLoadItemData
    {
        public string field;
        public string data;
        public DataColumn colInfo;
        public FieldData ffData;
        public DefDataField defData;
        public DefProgramField defProgramData;
        public bool isNumbericField;
        public Control ctl;
        public Control ctlView;
        public Control ctlTitle;
        public string ctlText;
    }

    public class SqlWhereResult
    {
        public bool anyWhere;
        public StringWriter WhereLists;
    }

    public class DBCompleteArg : EventArgs
    {
        public DBWriteMode Mode;
        public bool isSuccess;
        public bool isLoadingSequence;
    }

    public class MinLocationResult
    {
        public float MinLength;
        public bool isMerged;
    }

    /// <summary>
    /// Unit text shown before (PreUnit) and after (AfterUnit) the values of a field.
    /// </summary>
    public class DataUnit
    {
        public string Field = "";
        public string PreUnit = "";
        public string AfterUnit = "";
    }
}
