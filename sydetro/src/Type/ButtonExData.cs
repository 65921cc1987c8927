/*
 * Groups a set of controls under a key, title and description, and builds one menu item for the
 * group, named by the key, titled by the title and with the description as its tooltip. SourceData
 * is a second list for related objects, kept separate from Buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// 그룹별로 나눠진 버튼들을 컨트롤하기 위한 자료구조
    /// </summary>
    public class ButtonExData
    {
        public string Keys;
        public string GroupTitle;
        public string GroupDesc;
        public sydetro.Win.Tool.UI.PanelEx PanExTop;
        public System.Windows.Forms.ToolStripMenuItem pMenu = null;

        public System.Collections.Generic.List<System.Windows.Forms.Control> Buttons = new System.Collections.Generic.List<System.Windows.Forms.Control>();
        //연관된 자료의 원본 가리킴
        public System.Collections.Generic.List<object> SourceData = new System.Collections.Generic.List<object>();

        public ButtonExData(string _Keys, string _GroupTitle, string _GroupDesc, System.Windows.Forms.Control[] _Buttons = null)
        {
            Keys = _Keys;
            GroupTitle = _GroupTitle;
            GroupDesc = _GroupDesc;
            // When no array is given, Buttons stays the empty list from its initializer.
            if (_Buttons != null) Buttons = _Buttons.ToList();

            pMenu = new System.Windows.Forms.ToolStripMenuItem();
            pMenu.Name = Keys;
            pMenu.Text = GroupTitle;
            pMenu.ToolTipText = _GroupDesc;

            if(_Buttons!=null)
            {
                for(int c=0;c< _Buttons.Length;c++)
                {
                    // Only controls whose exact type is ButtonEx get linked back to the group
                    // menu; subclasses fail this test.
                    if (_Buttons[c].GetType() == typeof(sydetro.Win.Tool.UI.ButtonEx))
                    {
                        sydetro.Win.Tool.UI.ButtonEx it = (sydetro.Win.Tool.UI.ButtonEx)_Buttons[c];
                        it.ParentMenu = pMenu;
                    }
                }
            }
        }
    }
}
