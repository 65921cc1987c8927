/*
 * Embeds a condition editor (txtexstatecondition) that shows graphic-number display conditions and
 * reports edits upward. Load hands the editor the default address, the project data, the condition
 * list and four device code areas. After that, each change the editor reports is re-raised as
 * EventPropertyChanged(0). SET_CONDITIONMAXCOUNTER passes straight through to the editor.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicNumberDisplayCondition.xaml 的交互逻辑
    /// </summary>
    public partial class UserGraphicNumberDisplayCondition : UserControl
    {
        /// <summary>
        /// The cast runs at construction and throws if ClientMain is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public UserGraphicNumberDisplayCondition()
        {
            InitializeComponent();
        }

        private void FireEventPropertyChanged()
        {
            // Always passes 0 and drops the value the child editor sent.
            if (EventPropertyChanged != null) EventPropertyChanged(0);
        }

        public Action<int> EventPropertyChanged = null;
        public AddressExtend WordAreaDefaultData;
        public void Load(ProjectData Pdata, List<GraphicNumberDisplayConditions> m_StateConditions)
        {
            txtexstatecondition.AddItem = WordAreaDefaultData;
            txtexstatecondition.Load(Pdata, m_StateConditions, new List<DeviceCodeArea>() { DeviceCodeArea.설비_상태, DeviceCodeArea.메터기_상태, DeviceCodeArea.설비_점등, DeviceCodeArea.메터기_점등 });

            // The handler is attached only after Load, so the editor's change events are forwarded
            // only from that point on.
            txtexstatecondition.EventPropertyChanged = (exx) =>
            {
                FireEventPropertyChanged();
            };
        }
        public void SET_CONDITIONMAXCOUNTER(ReferenceStruct data)
        {
            txtexstatecondition.SET_CONDITIONMAXCOUNTER(data);
        }
    }
}
