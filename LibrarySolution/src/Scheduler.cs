/*
 * Holds the scheduler setting as one list of SchedulerItem entries. InitProperty creates the list
 * with this object passed to its constructor, and it hooks the list so that edits inside it are
 * reported as changes of Items. Replacing the whole list through the setter goes through
 * ChangeObjectDetail and SetChanged in the same way as the other settings classes.
 */
using System;
using sydetro.Base;
using sydetro.Type;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class Scheduler : HwCommStruct
    {
        public Scheduler()
        {
            StructID = 43054;
            ProductID = "SmartDesigner";
            StructVariable = "Scheduler";
            StructName = "ProjectData - [공통설정]-[스케줄러]";
            StructDescription = "[공통설정]-[스케줄러]";
            Version = 1;
            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;
        }

        private HwCommList<SchedulerItem> _Items = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<SchedulerItem> Items
        {
            get { return this._Items; }
            set
            {
                if (this._Items != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._Items, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("Items", this._Items, value); this._Items = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Items is null after construction until this line creates the list.
            _Items = new HwCommList<SchedulerItem>(this);
            _Items.PropertiChange = (ex) =>
            {
                SetChanged("Items", _Items, _Items);
            };

            // ClearChanged runs after the hook is set up, so the reset leaves no pending change.
            ClearChanged();
        }

		protected override void MakeProperty()
        {
            // Uses typeof(Scheduler) so the property information matches this class.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Scheduler));
        }
    }
}
