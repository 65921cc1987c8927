/*
 * Wraps an inner condition editor, passing it the project data, the condition list and four
 * allowed device areas, and relays the editor's change notifications outward through
 * EventPropertyChanged. Set WordAreaDefaultData before calling Load, because Load hands it to the
 * editor.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    /// <summary>
    /// UserNumberInputCondition.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserNumberInputCondition : UserControl
    {
        #region "변수"
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #endregion
        #region "이벤트"
        void FireEventPropertyChanged()
        {
            // Always passes 0, whatever the inner editor reported; does nothing when no listener
            // is attached.
            if (EventPropertyChanged != null) EventPropertyChanged(0);
        }
        public Action<int> EventPropertyChanged = null;
        #endregion
        public AddressExtend WordAreaDefaultData=null;
        public UserNumberInputCondition()
        {
            InitializeComponent();
        }
        public void Load(ProjectData Pdata, List<GraphicNumberDisplayConditions> m_StateConditions)
        {
            // Read at Load time, so later changes to WordAreaDefaultData do not reach the editor.
            txtexstatecondition.AddItem = WordAreaDefaultData;
            txtexstatecondition.Load(Pdata, m_StateConditions, new List<DeviceCodeArea>() { DeviceCodeArea.W, DeviceCodeArea.R,DeviceCodeArea.STW, DeviceCodeArea.SHMI });
            txtexstatecondition.EventPropertyChanged = (exx) =>
            {
                FireEventPropertyChanged();
            };
        }
        /// <summary>
        /// Passed straight through to the inner editor.
        /// </summary>
        public void SET_CONDITIONMAXCOUNTER(ReferenceStruct Data)
        {
            txtexstatecondition.SET_CONDITIONMAXCOUNTER(Data);
        }

    }
}
