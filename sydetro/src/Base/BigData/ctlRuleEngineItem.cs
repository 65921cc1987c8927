/*
 * Edits one RuleEngineItem through six input boxes. LoadData stores the item and mode, passes the
 * control to BDCtlControl with that mode, and shows the item's operator as an integer in the
 * Operator combo. SaveData compares each box with the item, records every difference in Changed
 * keyed by field name, writes the new values into the item only when asked, and hands the list to
 * BDCtlControl. ReLoadData replays LoadData with the stored item and mode, so LoadData must have
 * run at least once before it does anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using sydetro.Win.Tool.UI;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    public partial class ctlRuleEngineItem : UserControl
    {
        public ctlRuleEngineItem()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer
               | ControlStyles.AllPaintingInWmPaint
               | ControlStyles.UserPaint
               | ControlStyles.OptimizedDoubleBuffer
               | ControlStyles.ResizeRedraw
               , true);
            this.UpdateStyles();
            InitializeComponent();

            // The combo list comes from the CalculateOperation codes, and LoadData and SaveData
            // both treat the Operator text as the enum's integer value.
            this.Operator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(CalculateOperation));
        }    
        
        private void ctlRuleEngineItem_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(sydetro.Type.ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Reuses the current mode and always passes isinit as false.
            if (this.data != null)
                this.LoadData(this.data, this.Mode, false);
        }

        public void LoadData(sydetro.Type.RuleEngineItem m_data, sydetro.Type.ModeText m_Mode, bool isinit)
        {
            // The item's own change record is cleared before it is bound; m_data must not be null,
            // since this dereferences it.
            m_data.ClearChanged();
            this._data = m_data;
            this._Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
            // Writes the enum as its number, so an operator whose value is 3 appears as "3",
            // matching the parse in SaveData.
            this.Operator.Text = sydetro.ExtensionObject.ToInteger(data.Operator).ToString();
        }

        public System.Collections.Generic.SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // The same list instance is returned on every call, so clearing it here also empties
            // any list an earlier call returned.
            this.Changed.Clear();

            // An empty box counts as no change: an item holding "A" with this box left empty keeps
            // "A" and adds no entry.
            if (this.DisplayName.Text != "" &&  this.data.DisplayName != this.DisplayName.Text)
            {
                this.Changed.Add("DisplayName", new ChangedValue("DisplayName", this.data.DisplayName, this.DisplayName.Text));
                if (ApplyData)
                    this.data.DisplayName = this.DisplayName.Text;
            }

            if (this.ItemKey.Text != "" && this.data.ItemKey != this.ItemKey.Text)
            {
                this.Changed.Add("ItemKey", new ChangedValue("ItemKey", this.data.ItemKey, this.ItemKey.Text));
                if (ApplyData)
                    this.data.ItemKey = this.ItemKey.Text;
            }

            if (this.ItemDisplay.Text != "" && this.data.ItemDisplay != this.ItemDisplay.Text)
            {
                this.Changed.Add("ItemDisplay", new ChangedValue("ItemDisplay", this.data.ItemDisplay, this.ItemDisplay.Text));
                if (ApplyData)
                    this.data.ItemDisplay = this.ItemDisplay.Text;
            }

            // Equal is used only when Text is null; any other text is parsed to an integer and
            // cast, so "2" becomes CalculateOperation value 2.
            CalculateOperation calcOperator = CalculateOperation.Equal;
            if (this.Operator.Text != null)
            {
                calcOperator = (CalculateOperation) ExtensionString.ToInteger(this.Operator.Text);
            }

            // Unlike the text fields, the operator is compared even when its box is empty.
            if (data.Operator != calcOperator)
            {
                this.Changed.Add("Operator", new ChangedValue("Operator", this.data.Operator, calcOperator));
                if (ApplyData)
                    this.data.Operator = calcOperator;
            }

            if (this.Value.Text != "" && this.data.Value != this.Value.Text)
            {
                this.Changed.Add("Value", new ChangedValue("Value", this.data.Value, this.Value.Text));
                if (ApplyData)
                    this.data.Value = this.Value.Text;
            }    

            if (this.ValueEnd.Text != "" && this.data.ValueEnd != this.ValueEnd.Text)
            {
                this.Changed.Add("ValueEnd", new ChangedValue("ValueEnd", this.data.ValueEnd, this.ValueEnd.Text));
                if (ApplyData)
                    this.data.ValueEnd = this.ValueEnd.Text;
            }                          

            // With ApplyData false, Changed still lists every difference but the item keeps its
            // old values.
            BDCtlControl.SaveDataComplete(this, this.Changed, ApplyData);
            return this.Changed;
        }    
    }
}
