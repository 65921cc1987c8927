/*
 * WPF helper extensions that switch which user control is visible, lay out a control with a fixed
 * margin and optional size, configure a TextBoxEx color picker from the project's target machine,
 * and find a node in a TreeViewWithIcons tree by tag values. The methods share no state;
 * IsShowUserControl keeps the current control in a ref variable owned by the caller.
 */
using sydetro;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace LibrarySolution
{
    public static class UIControlFunc
    {
        public static void Init()
        {

        }



        /// <summary>
        /// Hides the control held in ShowUserControl using HideType, which is Hidden by default so
        /// the control keeps its layout space. It then makes item the current control and shows it;
        /// afterwards the ref variable always points at item.
        /// </summary>
        public static void IsShowUserControl(this FrameworkElement item, ref FrameworkElement ShowUserControl, Visibility HideType = Visibility.Hidden)
        {
            if (ShowUserControl != null)
            {
                ShowUserControl.Visibility = HideType;

                ShowUserControl = item;
            }
            else
            {
                ShowUserControl = item;
            }
            ShowUserControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Applies a margin of 10 on every side. A NaN width stretches the control horizontally,
        /// while a given width is fixed and left-aligned. Vertical alignment is Top in both cases,
        /// and the height is set only when it is not NaN.
        /// </summary>
        public static void UserControlSET(this FrameworkElement ur, double Width = double.NaN, double Height = double.NaN)
        {
            ur.Margin = new Thickness(10);
            if (double.IsNaN(Width))
            {
                ur.HorizontalAlignment = HorizontalAlignment.Stretch;
            }
            else
            {
                ur.Width = Width;
                ur.HorizontalAlignment = HorizontalAlignment.Left;
            }

            if (double.IsNaN(Height))
            {
                ur.VerticalAlignment = VerticalAlignment.Top;
            }
            else
            {
                ur.VerticalAlignment = VerticalAlignment.Top;
                ur.Height = Height;
            }

        }



        /// <summary>
        /// 색상 선택 모드 설정
        /// </summary>
        /// <param name="txtex"></param>
        /// <param name="Pdata"></param>
        public static void SETColorSelectedMode(this sydetro.Wpf.Tool.UI.TextBoxEx txtex, ProjectData Pdata)
        {
            // With no project, the full color mode is used and the picker titles below are not
            // set.
            if (Pdata == null)
            {
                txtex.TextInputMode = sydetro.Type.InputMode.NoColor_FontColor_BackColor_18Color;
            }
            else
            {
                // A target machine with no ReferenceComm, or a mono machine, gets only the mono
                // black-and-white mode.
                if (Pdata.TargetMachine.ReferenceComm != null)
                {
                    if (Pdata.TargetMachine.ReferenceComm.ColorType == MarchineColorType.Mono)
                    {
                        txtex.TextInputMode = sydetro.Type.InputMode.Mono_NoColor_BlackWhite;
                    }
                    else
                    {
                        txtex.TextInputMode = sydetro.Type.InputMode.NoColor_FontColor_BackColor_18Color;
                    }

                }
                else
                {
                    txtex.TextInputMode = sydetro.Type.InputMode.Mono_NoColor_BlackWhite;
                }



                // Picker captions come from GetAppResource by resource key, with Korean text
                // passed alongside each key.
                txtex.Control_ColorPicker.ControlColorCanvas.ThemeColorsTitle = sydetro.iasm.Module.GetAppResource("__SYS_0093", "테마 색상");
                txtex.Control_ColorPicker.ControlColorCanvas.StandardColorsTitle = sydetro.iasm.Module.GetAppResource("__SYS_0094", "표준 색상");
                txtex.Control_ColorPicker.ControlColorCanvas.SelectedButtonTitle = sydetro.iasm.Module.GetAppResource("__SYS_0095", "다른색") + "...";
                txtex.Control_ColorPicker.ControlColorCanvas.TitleBackColor = System.Windows.Media.Brushes.White;
                txtex.Control_ColorPicker.ControlColorCanvas.TitleForeColor = System.Windows.Media.Brushes.Black;
                txtex.Control_ColorPicker.ControlColorCanvas.ColorTitle = sydetro.iasm.Module.GetAppResource("__SYS_0096", "색상 선택");
                txtex.Control_ColorPicker.ControlColorCanvas.ColorOkayTitle = sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인");
                txtex.Control_ColorPicker.ControlColorCanvas.ColorCancelTitle = sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소");

            }
        }






        /// <summary>
        /// Depth-first, pre-order search of all descendants of treenode. Each node is tested before
        /// its children, and the first match is returned, or null when nothing matches.
        /// </summary>
        public static sydetro.Wpf.Extension.TreeViewWithIcons SearchTreeNode(sydetro.Wpf.Extension.TreeViewWithIcons treenode, string typename = "", string keyname = "")
        {
            sydetro.Wpf.Extension.TreeViewWithIcons result = null;

            for (int i = 0; i < treenode.Items.Count; i++)
            {
                // The explicit cast throws InvalidCastException if any item is not a
                // TreeViewWithIcons.
                sydetro.Wpf.Extension.TreeViewWithIcons nowtreenode = (sydetro.Wpf.Extension.TreeViewWithIcons)treenode.Items[i];
                string NowTreeNodeType = nowtreenode.GetTagString("type");
                // The key is read from the tag named by keyname and compared with keyname itself,
                // so a node matches by key when that tag's value equals the tag's own name.
                string NowKeyName = nowtreenode.GetTagString(keyname);

                bool isTypeChk = false;

                // When the node and the query both have type and key values, both must match;
                // otherwise a match on either one is enough. Empty values never match, so an empty
                // typename and keyname return null.
                if (NowTreeNodeType != "" && typename != "" && NowKeyName != "" && keyname != "")
                {
                    isTypeChk = true;
                }


                if (isTypeChk)
                {
                    if (NowTreeNodeType == typename && NowKeyName == keyname)
                    {
                        result = nowtreenode;
                        break;
                    }
                }
                else
                {
                    if (NowTreeNodeType != "" && typename != "")
                    {
                        if (NowTreeNodeType == typename)
                        {
                            result = nowtreenode;
                            break;
                        }
                    }


                    if (NowKeyName != "" && keyname != "")
                    {
                        if (NowKeyName == keyname)
                        {
                            result = nowtreenode;
                            break;
                        }
                    }


                }


                // A match deeper in the subtree stops the loop at once, so later siblings are not
                // searched.
                if (nowtreenode.Items.Count > 0)
                {
                    sydetro.Wpf.Extension.TreeViewWithIcons TempResultData = SearchTreeNode(nowtreenode, typename, keyname);

                    if (TempResultData != null)
                    {
                        result = TempResultData;
                        break;
                    }

                }

            }

            return result;
        }


    }





}
