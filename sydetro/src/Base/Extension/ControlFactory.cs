using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 컨트롤을 같은 형식의 새 인스턴스로 복제합니다 (디자이너가 저장하는 속성만 복사, 이벤트는 복사하지 않음).
    /// </summary>
    public static class ControlFactory
    {
        /// <summary>
        /// ctl 을 복제합니다. Level 은 ctl 의 깊이(처음 1), MaxLevel 까지의 자식 컨트롤도 복제합니다 (0 이면 끝까지).
        /// </summary>
        public static Control CloneCtrl(Control ctl, int MaxLevel, int Level)
        {
            Control copy = (Control)Activator.CreateInstance(ctl.GetType());
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ctl))
            {
                if (pd.IsReadOnly || pd.Name == "Parent" || pd.SerializationVisibility == DesignerSerializationVisibility.Hidden) continue;
                if (!pd.ShouldSerializeValue(ctl)) continue;
                try
                {
                    pd.SetValue(copy, pd.GetValue(ctl));
                }
                catch
                {
                }
            }
            if (MaxLevel <= 0 || Level < MaxLevel)
            {
                foreach (Control child in ctl.Controls)
                {
                    copy.Controls.Add(CloneCtrl(child, MaxLevel, Level + 1));
                }
            }
            return copy;
        }
    }
}
