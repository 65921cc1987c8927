using System.Windows.Forms;
using Microsoft.VisualBasic;

using System.Management;
using System.ServiceProcess;

namespace sydetro
{
    /// <summary>
    /// Abstract root for the library's classes; it has no state or members, and the two
    /// constructors exist only so derived classes have a base constructor to chain to.
    /// </summary>
    public abstract class CBase
    {
        //이 class에 생성자 원형 정의를 하지 않으면 Instance 생성시 에러가 발생하는 부분 때문에 생성자 원형 정의에 대한 부분 추가 처리함

        protected internal CBase()
        { }
        /// <summary>
        /// The CRoot argument is accepted and ignored, so derived classes can pass their owner
        /// through without the base keeping it.
        /// </summary>
        protected internal CBase(CRoot pClass)
        { }
    }
}
