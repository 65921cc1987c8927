/*
 * Edits one dead-band apply setting record. LoadData binds the record and mode and shows the apply
 * type as its integer code in a combo box. SaveData compares the box values with the record and
 * returns the differences keyed by field name, and when ApplyData is true it also writes them
 * back. Choosing an apply type shows or hides the target-date box through RefrehPartInput.
 * LoadData must run before SaveData or ReLoadData, since both read data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Base;

namespace sydetro.Base.BigData
{
    public partial class ctlDeadBandApplySetting : UserControl
    {
        public ctlDeadBandApplySetting()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();

            // The combo list comes from the DeadBandApplyType code list and must be set after
            // InitializeComponent creates the box; the box text holds the numeric code, which
            // LoadData and SaveData convert with ToInteger.
            this.DeadBandApply.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.DeadBandApplyType));
        }

        private void ctlDeadBandApplySetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        #region [사용자 함수 모음]

        #region [Set Data / Get Data]

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            if (data != null)
                LoadData(data, this.Mode, false);
        }

        //자료 조회
        public void LoadData(Type.DeadBandApplySetting m_data, Type.ModeText m_Mode, bool isinit)
        {

            m_data.ClearChanged();

            _data = m_data;
            _Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode, isinit);


            BDCtlControl.DataLoadComplete(this);

            this.DeadBandApply.Text = this.data.DeadBandApply.ToInteger().ToString();
        }

        //자료 수정
        public SortedList<string, Type.ChangedValue> SaveData(bool ApplyData)
        {
            // Clearing first keeps the fixed keys added below from colliding with a previous
            // call's entries.
            Changed.Clear();
            // Always is the fallback when the box text is null; this local shadows the control, so
            // the box is reached through this.DeadBandApply.
            Type.DeadBandApplyType DeadBandApply = Type.DeadBandApplyType.Always;

            if (this.DeadBandApply.Text != null)
            {
                DeadBandApply = (Type.DeadBandApplyType)this.DeadBandApply.Text.ToInteger();
            }

            if (this.data.DeadBandApply == DeadBandApply)
            {
            }
            else
            {
                Changed.Add("DeadBandApply",
                    new Type.ChangedValue("DeadBandApply", this.data.DeadBandApply, DeadBandApply));

                if (ApplyData) { this.data.DeadBandApply = DeadBandApply; }
            }

            DateTime TargetDate = this.TargetDate.Text.ToDateTime();

            // Dates less than a second apart count as unchanged, e.g. a record time of
            // 10:00:00.400 against box text parsed as 10:00:00 differs by 0.4 s and adds no entry.
            if (Math.Abs((TargetDate - data.TargetDate).TotalSeconds) >= 1)
            {
                Changed.Add("TargetDate",
                   new Type.ChangedValue("TargetDate", this.data.TargetDate, TargetDate));

                if (ApplyData) { this.data.TargetDate = TargetDate; }
            }

            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }



        #endregion

        #endregion

        private void DeadBandApply_TextChange(object sender, EventArgs e)
        {
            RefrehPartInput();
        }

        private void RefrehPartInput()
        {
            // Codes matching neither case leave the target-date box's visibility as it was.
            Type.DeadBandApplyType DeadBand = (Type.DeadBandApplyType)this.DeadBandApply.Text.ToInteger();

            switch (DeadBand)
            {
                case DeadBandApplyType.Always: // ['변수' 삭제되면 바로 적용] 삭제후 페이지 리프레쉬
                    this.TargetDate.Visible = false;
                    break;
                case DeadBandApplyType.ApplyTime: // 설정일자 변경후 적용
                    this.TargetDate.Visible = true;
                    break;
            }

        }


    }
}
