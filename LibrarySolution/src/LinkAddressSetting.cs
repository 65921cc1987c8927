/*
 * Holds a list of LinkItem entries as one serializable settings object. InitProperty creates a
 * fresh list owned by this object and wires its PropertiChange callback. Any change the list
 * reports is then recorded as a change of Items, and the change record is cleared.
 */
namespace LibrarySolution
{
    using System;
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;

    [Serializable, ProtoContract]
	public class LinkAddressSetting : HwCommStruct
	{
		public LinkAddressSetting()
		{
			StructID = 43039;
			ProductID = "SmartDesigner";
			StructVariable = "LinkAddressSetting";
			StructName = "ProjectData - [공통설정] - [ 링크 디바이스 ]";
			StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Private;
			TableName = "";
			UseHistory = false;
		}

		#region Member Property
        
        private HwCommList<LinkItem> _Items = null;
        /// <summary>
        /// Items
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<LinkItem> Items
        {
            get
            {
                return _Items;

            }
            set
            {
                if (_Items != value)
                {
                    if (ChangeObjectDetail(_Items, value)) SetChanged(nameof(Items), _Items, value);

                    _Items = value;
                }
            }
        }
        #endregion

        public override void InitProperty()
		{
            _Items = new HwCommList<LinkItem>(this);
            // The callback is attached only in InitProperty, so a list assigned later through the
            // Items setter gets no callback from this class. The handler ignores its argument and
            // passes the same list as both old and new value.
            _Items.PropertiChange = (ex) =>
            {
                SetChanged(nameof(Items), _Items, _Items);
            };

            ClearChanged();
		}

        protected override void MakeProperty()            
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LinkAddressSetting));
        }

    }
}
