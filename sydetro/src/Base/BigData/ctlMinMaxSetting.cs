/*
 * Edits one MinMaxSetting object through a type combo and two numeric inputs. LoadData binds the
 * object and a mode, shows the stored type in the combo and then shows only the input rows that
 * type needs. SaveData compares the inputs with the bound object, records each difference in
 * Changed and, if asked, writes it back. LoadData must run before SaveData, because SaveData reads
 * the bound data. Mode switching, load and save completion, and row visibility are all handed to
 * BDCtlControl.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public partial class ctlMinMaxSetting : UserControl
    {
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public bool HeightFixed => _HeightFixed;
        public int CalculateHeight => _CalculateHeight;
        public MinMaxSetting _data = null;
        public MinMaxSetting data => _data;
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed => _Changed;
        private ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode => _Mode;

        public ToolTip ToolTipControl => toolTip1;

        public ctlMinMaxSetting()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            InitializeComponent();
            // The combo's list is built from the MinMaxType codes, so its Text holds the integer
            // value of a MinMaxType, which SaveData and RefrehPartInput cast back.
            UseMinMax.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(MinMaxType));
        }

        private void ctlMinMaxSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        /// <summary>
        /// Does nothing until LoadData has bound an object; after that it reruns LoadData with the
        /// current mode and isinit set to false.
        /// </summary>
        public void ReLoadData()
        {
            if (data != null)
                LoadData(data, Mode, false);
        }

        public void LoadData(MinMaxSetting m_data, ModeText m_Mode, bool isinit)
        {
            // The incoming object's change tracking is cleared before it becomes the bound data.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
            // The enum is written as its integer text so that it matches the codes in the combo's
            // list.
            UseMinMax.Text = data.UseMinMax.ToInteger().ToString();
            RefrehPartInput();
        }
        /// <summary>
        /// Changed is cleared on every call, so it holds only this call's differences, keyed by
        /// property name; when ApplyData is false the bound object is left as it was.
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();
            // A null combo text falls back to HaveMinMax, and the numeric inputs below fall back
            // to 0 when their text is null.
            MinMaxType v_UseMinMax = MinMaxType.HaveMinMax;
            if (UseMinMax.Text != null)
            {
                v_UseMinMax = (MinMaxType)UseMinMax.Text.ToInteger();
            }
            if (data.UseMinMax != v_UseMinMax)
            {
                Changed.Add("UseMinMax", new ChangedValue("UseMinMax", data.UseMinMax, v_UseMinMax));
                if (ApplyData)
                    data.UseMinMax = v_UseMinMax;
            }
            double v_MinSetting = 0;
            if (MinSetting.Text != null)
            {
                v_MinSetting = MinSetting.Text.ToDouble();
            }
            if (data.MinSetting != v_MinSetting)
            {
                Changed.Add("MinSetting", new ChangedValue("MinSetting", data.MinSetting, v_MinSetting));
                if (ApplyData)
                    data.MinSetting = v_MinSetting;
            }
            double v_MaxSetting = 0;
            if (MaxSetting.Text != null)
            {
                v_MaxSetting = MaxSetting.Text.ToDouble();
            }
            if (data.MaxSetting != v_MaxSetting)
            {
                Changed.Add("MaxSetting", new ChangedValue("MaxSetting", data.MaxSetting, v_MaxSetting));
                if (ApplyData)
                    data.MaxSetting = v_MaxSetting;
            }
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }
        /// <summary>
        /// Reapplies row visibility whenever the selected type changes.
        /// </summary>
        private void UseMinMax_TextChange_1(object sender, EventArgs e)
        {
            RefrehPartInput();
        }

        private void RefrehPartInput()
        {
            Control[] ctls = null;
            MinMaxType uUseMinMax = (MinMaxType)UseMinMax.Text.ToInteger();
            // NoMinMax and any value outside the four cases leave ctls null; OnlyMax and OnlyMin
            // each pass a single input.
            switch (uUseMinMax)
            {
                case MinMaxType.HaveMinMax:
                    ctls = new Control[] { MinSetting, MaxSetting };
                    break;
                case MinMaxType.NoMinMax:
                    break;
                case MinMaxType.OnlyMax:
                    ctls = new Control[] { MaxSetting };
                    break;
                case MinMaxType.OnlyMin:
                    ctls = new Control[] { MinSetting };
                    break;
            }
            BDCtlControl.ShowAutoItems(tableMInMaxInput, ctls, true);
        } 
    }
}
