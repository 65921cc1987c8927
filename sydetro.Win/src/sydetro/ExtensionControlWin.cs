using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using sydetro.Type;

namespace sydetro
{
    ///<summary>
    ///확장 메소드 기능모음(WinForm Control 전용)
    ///</summary>
    public static class ExtensionControlWin
    {

        /// <summary>
        /// Control에 데이터를 추가
        /// </summary>
        /// <param name="Key">키값</param>
        /// <param name="Value">내용</param>
        public static void SetStringData(this Control source, string Key, string Value)
        {
            // Read the value back with GetStringData using the same Key.
            talroRo.Forms.AddTagStringData(source, Key, Value);
        }

        /// <summary>
        /// Control에 저장된 데이터를 가져오며, 없으면, 기본값 반환
        /// </summary>
        /// <param name="Key">키값</param>
        /// <param name="DefValue">기본값</param>
        /// <returns>가져온 값 또는 기본값(설정된 것이 없으면 "" 반환)</returns>
        public static string GetStringData(this Control source, string Key, string DefValue = "")
        {
            // DefValue defaults to an empty string, so callers that omit it get "" rather than
            // null for a missing key.
            return talroRo.Forms.GetTagStringData(source, Key, DefValue);
        }

        /// <summary>
        /// Form을 Control 안에 넣어 보여준다 (talroRo.Forms.AddForm)
        /// </summary>
        public static void AddForm(this Control source, Form TargetForm, DockStyle dock)
        {
            talroRo.Forms.AddForm(source, TargetForm, dock);
        }

        /// <summary>
        /// 이름으로 하위 Control을 찾는다 (talroRo.Forms.FindControl)
        /// </summary>
        public static Control FindControl(this Control source, string controlID, bool searchAllDept = false)
        {
            return talroRo.Forms.FindControl(source, controlID, searchAllDept);
        }


    }
}
