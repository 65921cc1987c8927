/*
 * A WinForms editor control that shows one DeadBandSetting object and reports which of its values
 * the user changed. The constructor turns on double buffering and fills four list controls from
 * enum-based code lists. LoadData must run first: it keeps the object and mode, pushes each value
 * into a control and signals BDCtlControl. SaveData reads the controls back, compares them with
 * the kept object, gathers each difference by name in Changed, and writes the new values into the
 * object only when ApplyData is true.
 */
using sydetro.Win.Tool.UI;
using sydetro.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public partial class ctlDeadBandSetting : UserControl
    {
        public ctlDeadBandSetting()
        {
            
            // Double buffering plus the style flags below make the control paint itself in one
            // pass, and ResizeRedraw repaints it on resize.
            this.DoubleBuffered = true;

            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);                              //강제로 그리기위해
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);                          //강제로 그리기위해
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);                                 //강제로 그리기위해
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);                         //강제로 그리기위해
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);                             //자동으로 Paint 이벤트 발생시키도록 하기
            this.UpdateStyles();                                                                               //강제로 그리기위해


            InitializeComponent();
            // Each list gets the name/value pairs of its enum type, so the selected text is the
            // enum's integer value, which LoadData writes and SaveData parses back.
            UseDeadBand.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DeadBandType));     //데드밴드 종류
            AfterOperator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ConditionOperation)); //연산자 
            StartTime_DeadBandApply.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DeadBandApplyType)); //시작시간
            EndTime_DeadBandApply.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DeadBandApplyType)); //종료시간
        }
        private void ctlDeadBandSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
  
        }
        //Mode 변경
        public void ChangeMode(ModeText mode)
        {
            // Passes false for the init flag, whereas LoadData forwards the caller's isinit.
            BDCtlControl.ChangeMode(this, mode, false);
        }
        //Data 다시 Load
        public void ReLoadData()
        {
            // Does nothing until LoadData has been called once, because data stays null until
            // then.
            if (data != null)
                LoadData(data, Mode, false);
        }
        //Data 보여주기
        public void LoadData(DeadBandSetting m_data, ModeText m_Mode, bool isinit) {
            // Clears the incoming object's change state before it becomes the edited data.
            m_data.ClearChanged();
            
            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            #region Control <- data
            // Enums are shown as integer text, the same form SaveData reads back with ToInteger.
            UseDeadBand.Text = ((int)(data.UseDeadBand)).ToString();     //데드밴드 종류 
            AfterOperator.Text = ((int)(data.AfterOperator)).ToString(); //다음 연산자
            StartTime_DeadBandApply.Text = ((int)(data.StartTime.DeadBandApply)).ToString(); //시작 시간 적용 시점
            EndTime_DeadBandApply.Text = ((int)(data.EndTime.DeadBandApply)).ToString();   //종료 시간 적용 시점
            #endregion

            // The two date boxes below are filled after this shared completion call, just as
            // SaveData handles the nested StartTime and EndTime values by hand after
            // SaveDataComplete.
            BDCtlControl.DataLoadComplete(this);

            #region 그 외 - Control <- data

            StartTime_TargetDate.Text = data.StartTime.TargetDate.ToStringDB();
            EndTime_TargetDate.Text = data.EndTime.TargetDate.ToStringDB();

            #endregion
        }
        //Data 저장
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Clearing first means the result holds only this call's differences and each key is
            // added once, since SortedList.Add throws on a duplicate key.
            Changed.Clear();

            // SaveAll is used only when the list text is null; otherwise the text's integer value
            // is cast to the enum.
            DeadBandType p_UseDeadBand = DeadBandType.SaveAll;
            if (UseDeadBand.Text != null)
            {
                p_UseDeadBand = (DeadBandType)UseDeadBand.Text.ToInteger();
            }
            if (data.UseDeadBand != p_UseDeadBand)
            {
                Changed.Add("UseDeadBand", new ChangedValue("UseDeadBand", data.UseDeadBand, p_UseDeadBand));
                if (ApplyData)
                    data.UseDeadBand = p_UseDeadBand;
            }

            // An empty RelateKey box is skipped, so only non-empty text that differs from the
            // stored key counts as a change.
            if (RelateKey.Text != "" && data.RelateKey != RelateKey.Text)
            {
                Changed.Add("RelateKey", new ChangedValue("RelateKey", data.RelateKey, RelateKey.Text));
                if (ApplyData)
                    data.RelateKey = RelateKey.Text;
            }

            // A null text leaves the value at 0, which is then compared with the stored value like
            // any other number.
            double p_DeadBandValue = 0;
            if (DeadBandValue.Text != null)
            {
                p_DeadBandValue = DeadBandValue.Text.ToDouble();
            }
            if (data.DeadBandValue != p_DeadBandValue)
            {
                Changed.Add("DeadBandValue", new ChangedValue("DeadBandValue", data.DeadBandValue, p_DeadBandValue));
                if (ApplyData)
                    data.DeadBandValue = p_DeadBandValue;
            }

            ConditionOperation p_AfterOperator = ConditionOperation.Or; 
            if (AfterOperator.Text != null)
            {
                p_AfterOperator = (ConditionOperation)AfterOperator.Text.ToInteger();
            }
            if (data.AfterOperator != p_AfterOperator)
            {
                Changed.Add("AfterOperator", new ChangedValue("AfterOperator", data.AfterOperator, p_AfterOperator));
                if (ApplyData)
                    data.AfterOperator = p_AfterOperator;
            }

            // BDCtlControl gets Changed before the StartTime and EndTime entries are added below,
            // so at the time of this call the list holds only the four values above.
            BDCtlControl.SaveDataComplete(this, Changed,ApplyData);
            #region Identity가 아닌 데이터는 수동으로 저장하도록 한다.


            DeadBandApplyType StartTime_p_DeadBandApply = DeadBandApplyType.Always;    // 시작 시간 DeadBandApply 
            if (StartTime_DeadBandApply != null)
            {
                StartTime_p_DeadBandApply = (DeadBandApplyType)StartTime_DeadBandApply.Text.ToInteger();
            }
            if (data.StartTime.DeadBandApply != StartTime_p_DeadBandApply)
            {
                Changed.Add("StartTime_DeadBandApply", new ChangedValue("StartTime_DeadBandApply", data.StartTime.DeadBandApply, StartTime_p_DeadBandApply));
                if (ApplyData)
                    data.StartTime.DeadBandApply = StartTime_p_DeadBandApply;
            }

            DateTime StartTime_p_TargetDate = StartTime_TargetDate.Text.ToDateTime(); //시작 지정일
            // Differences under one second are ignored: a stored 10:00:00.400 and a parsed
            // 10:00:00 differ by 0.4 s, so no change is recorded.
            if (Math.Abs((StartTime_p_TargetDate - data.StartTime.TargetDate).TotalSeconds) >= 1)
            {
                Changed.Add("StartTime_TargetDate", new ChangedValue("StartTime_TargetDate", data.StartTime.TargetDate, StartTime_p_TargetDate));
                if (ApplyData)
                    data.StartTime.TargetDate = StartTime_p_TargetDate;
            }
            

            DeadBandApplyType EndTime_p_DeadBandApply = DeadBandApplyType.Always;      //종료 DeadBandApply
            if (EndTime_DeadBandApply != null)
            {
                EndTime_p_DeadBandApply = (DeadBandApplyType)EndTime_DeadBandApply.Text.ToInteger();
            }
            if (data.EndTime.DeadBandApply != EndTime_p_DeadBandApply)
            {
                Changed.Add("EndTime_DeadBandApply", new ChangedValue("EndTime_DeadBandApply", data.EndTime.DeadBandApply, EndTime_p_DeadBandApply));
                if (ApplyData)
                    data.EndTime.DeadBandApply = EndTime_p_DeadBandApply;
            }

            DateTime EndTime_p_TargetDate = EndTime_TargetDate.Text.ToDateTime(); //종료 지정일
            // Uses the same one-second tolerance as the start date.
            if (Math.Abs((EndTime_p_TargetDate - data.EndTime.TargetDate).TotalSeconds) >= 1)
            {
                Changed.Add("EndTime_TargetDate", new ChangedValue("EndTime_TargetDate", data.EndTime.TargetDate, EndTime_p_TargetDate));
                if (ApplyData)
                    data.EndTime.TargetDate = EndTime_p_TargetDate;
            }

            #endregion
            // Returns the same Changed list that was passed to SaveDataComplete, now also holding
            // any StartTime and EndTime differences.
            return Changed;
        }
    }
}
