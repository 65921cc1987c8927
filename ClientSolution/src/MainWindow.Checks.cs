/*
 * Collects check results for an object's common settings, and for an animation layer, into one
 * ObjectCheckClass. Each section that is switched on gets a group label built from localized
 * resource text. That label goes, with the project, check mode, address and compare flag, to a
 * shared routine (CoreBoolConditionList, CoreAddressCheck or CoreAnimation). Each routine adds its
 * results to the same result object.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using DevExpress.Xpf.Grid;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow
    {
        /// <summary>
        /// Returns one ObjectCheckClass with results from every enabled part of CheckData. A null
        /// CheckData, or one with nothing enabled, gives an empty result rather than null.
        /// </summary>
        public ObjectCheckClass ObjectCheckCommonSetting(ProjectData Pdata, CommonSetting CheckData, ObjectCheckMode WorkType,
                                                         LibrarySolution.AddressData AddrData, bool isTotalCompare)
        {
            ObjectCheckClass rtn_classvalue = new ObjectCheckClass();
            // A new builder is made for each section, so text from one section's label never
            // carries into the next.
            StringBuilder groupname = null;

            if (CheckData == null) return rtn_classvalue;

            if (CheckData.CMVisible != null)
            {
                VisibleControl Data = CheckData.CMVisible;
                if (Data.UseCondition)
                {
                    // The visible and enable conditions share the same extension/interlock label,
                    // which ends in a separator. CoreBoolConditionList gets the builder itself
                    // rather than a string, and adds to rtn_classvalue through ref.
                    groupname = new StringBuilder();
                    groupname.Append(Module.GetAppResource("__SYS_0614", "확장"));//확장
                    groupname.Append(" - ");
                    groupname.Append(Module.GetAppResource("__SYS_0602", "인터락"));//인터락
                    groupname.Append(" - ");

                    CoreBoolConditionList(ref rtn_classvalue, Pdata, WorkType, AddrData, isTotalCompare, Data.Condition, groupname);
                }
            }

            if (CheckData.CMEnable != null)
            {
                EnableControl Data = CheckData.CMEnable;
                if (Data.UseCondition)
                {
                    groupname = new StringBuilder();
                    groupname.Append(Module.GetAppResource("__SYS_0614", "확장"));//확장
                    groupname.Append(" - ");
                    groupname.Append(Module.GetAppResource("__SYS_0602", "인터락"));//인터락
                    groupname.Append(" - ");
                    CoreBoolConditionList(ref rtn_classvalue, Pdata, WorkType, AddrData, isTotalCompare, Data.Condition, groupname);
                }
            }

            // Each of the three offset addresses is checked only when its own Use flag is set. A
            // null return from CoreAddressCheck adds nothing to the result.
            if (CheckData.CMOffset != null)
            {
                if (CheckData.CMOffset.UseOffSet)
                {
                    groupname = new StringBuilder();
                    groupname.Append(Module.GetAppResource("__SYS_0614", "확장"));//확장
                    groupname.Append(" - ");
                    // Offset labels are passed as finished strings with no trailing separator,
                    // unlike the condition labels above.
                    groupname.Append(Module.GetAppResource("__SYS_0603", "옵셋"));//옵셋

                    var add = CoreAddressCheck(Pdata, CheckData.CMOffset.OffsetAddress, AddrData, WorkType, groupname.ToString(), isTotalCompare);
                    if (add != null) rtn_classvalue.items.Add(add);
                }
                if (CheckData.CMOffset.UseRead)
                {
                    groupname = new StringBuilder();
                    groupname.Append(Module.GetAppResource("__SYS_0614", "확장"));//확장
                    groupname.Append(" - ");
                    groupname.Append(Module.GetAppResource("__SYS_0615", "옵셋 읽기"));//옵셋 읽기

                    var add = CoreAddressCheck(Pdata, CheckData.CMOffset.ReadAddress, AddrData, WorkType, groupname.ToString(), isTotalCompare);
                    if (add != null) rtn_classvalue.items.Add(add);
                }
                if (CheckData.CMOffset.UseWrite)
                {
                    groupname = new StringBuilder();
                    groupname.Append(Module.GetAppResource("__SYS_0614", "확장"));//확장
                    groupname.Append(" - ");
                    groupname.Append(Module.GetAppResource("__SYS_0616", "옵셋 쓰기 확인"));//옵셋 쓰기 확인

                    var add = CoreAddressCheck(Pdata, CheckData.CMOffset.WriteAddress, AddrData, WorkType, groupname.ToString(), isTotalCompare);
                    if (add != null) rtn_classvalue.items.Add(add);
                }

            }
            if (CheckData.CMAuth != null)
            {

            }
            if (CheckData.CMClick != null)
            {

            }

            return rtn_classvalue;
        }


#region 애니메이션
        public ObjectCheckClass AnimationFindAddress(ProjectData Pdata, AnimaionLayer CheckData, ObjectCheckMode WorkType,
                                                     LibrarySolution.AddressData AddrData, bool isTotalCompare)
        {
            ObjectCheckClass rtn_classvalue = new ObjectCheckClass();

            // An empty label is passed, so unlike the common-setting checks no extension prefix is
            // put in front here.
            StringBuilder groupname = new StringBuilder();

            CoreAnimation(ref rtn_classvalue, Pdata, WorkType, AddrData, isTotalCompare, CheckData, groupname);

            return rtn_classvalue;
        }
        #endregion
    }
}
