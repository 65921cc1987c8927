/*
 * Edits an animation layer's move and rotate settings. Load stores the layer and its context, and
 * wires each on/off box so it writes its flag into the layer and enables its child editor or, once
 * shown, reloads it. Load then fills both child editors. The SET_ methods apply layout references
 * to the tabs and boxes.
 */
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using GraphicDrawingPannelLibrary;

namespace ClientSolution
{
    /// <summary>
    /// Useranimationlayersetting.xaml の相互作用ロジック
    /// </summary>
    public partial class UserAnimationLayerSetting : UserControl
    {
        /// <summary>
        /// Layer being edited. The toggle handlers write UseMoveAni and UseRotateAni directly into
        /// it.
        /// </summary>
        AnimaionLayer Data;
        /// <summary>
        /// Context kept from Load, so the toggle handlers can reload the child editors later with
        /// the same project, area and graphic object.
        /// </summary>
        ProjectData Pdata;
        MainDraw DrawPannel;
        Rect Area;
        GraphicsCommStruct ObjectData;

        public UserAnimationLayerSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_Pdata, ScreenData ScData, AnimaionLayer m_Data, MainDraw m_DrawPannel,Rect m_Area, GraphicsCommStruct m_ObjectData)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            Area = m_Area;
            DrawPannel = m_DrawPannel;
            ObjectData = m_ObjectData;

            // The handler is attached before UseMove.Text is assigned, so any change event raised
            // by that assignment already updates the layer and the editor's IsEnabled.
            UseMove.EventTextChanged = (TextBoxEx e) =>
                {
                    Data.UseMoveAni = e.Text.ToBool();
                    if (Data.UseMoveAni)
                    {
                        userMoveAni.IsEnabled = true;
                        // IsLoaded is false until WPF has shown the control. During first setup
                        // this skips the reload and leaves it to the unconditional Load below.
                        // After that, turning the flag on reloads the editor from MoveAni.
                        if (this.IsLoaded)
                        {
                            userMoveAni.Load(Pdata, ScData, Data.MoveAni, Area, ObjectData);
                        }
                    }
                    else
                    {
                        userMoveAni.IsEnabled = false;
                    }
                };
            UseMove.Text = Data.UseMoveAni.ToString();
            // Runs whatever the flag, so the move editor holds the layer's MoveAni data even while
            // it is disabled.
            userMoveAni.Load(Pdata, ScData, Data.MoveAni, Area, ObjectData);

            // Same pattern as the move toggle, here driving the rotate editor from RotateAni.
            UseRotat.EventTextChanged = (TextBoxEx e) =>
            {
                Data.UseRotateAni = e.Text.ToBool();
                if (Data.UseRotateAni)
                {
                    userRotateAni.IsEnabled = true;
                    if (this.IsLoaded)
                    {
                        userRotateAni.Load(Pdata, ScData, Data.RotateAni, Area, ObjectData);
                    }
                }
                else
                {
                    userRotateAni.IsEnabled = false;
                }
            };           
            UseRotat.Text = Data.UseRotateAni.ToString();
            userRotateAni.Load(Pdata, ScData, Data.RotateAni, Area, ObjectData);


        }

        /// <summary>
        /// Applies a layout reference to the move tab. A null reference leaves the tab unchanged,
        /// and any exception from LayoutControl is discarded.
        /// </summary>
        public void SET_MOVE_GROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(tabmove, data);
            }
            catch { }
        }

        /// <summary>
        /// The remaining SET_ methods use the same null check and discarded exception for the move
        /// box, the rotate tab and the rotate box.
        /// </summary>
        public void SET_MOVE_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseMove, data);
            }
            catch { }
        }
        public void SET_ROTATE_GROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(tabrotate, data);
            }
            catch { }
        }

        public void SET_ROTATE_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseRotat, data);
            }
            catch { }
        }
    }

}
