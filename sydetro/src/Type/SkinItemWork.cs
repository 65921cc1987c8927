using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace sydetro.Type
{
    /// <summary>
    /// 스킨기능의 처리에 필요한 자료구조
    /// </summary>
    public class SkinItemWork
    {
        /// <summary>
        /// 해당 처리에 필요한 처리정보를 int화 합니다
        /// </summary>
        public int LeftFixed = 0;
        /// <summary>
        /// The fixed values for the other three dimensions, in the same manner as LeftFixed.
        /// </summary>
        public int TopFixed = 0;
        public int WidthFixed = 0;
        public int HeightFixed = 0;
        /// <summary>
        /// 원본 파일위치  
        /// </summary>
        public string formName;
        /// <summary>
        /// 부모위치가 설정된 경우
        /// </summary>
        public string parentID;
        /// <summary>
        /// 각 컨트롤타입 Frm,Pan,Pic,String,Number,PBar,Lbl,Btn,ListCombo,DatePeriod
        /// </summary>
        public string controlID;
        /// <summary>
        /// 실제 적용된 대상 컨트롤
        /// </summary>
        public System.Windows.Forms.Control targetPBox = null;
        /// <summary>
        /// 원본 xml내용에서 mapid를 가지고 있는 경우
        /// </summary>
        public string controlIDMap;
        /// <summary>
        /// Controld의 Description 값
        /// </summary>
        public string desc;
        /// <summary>
        /// 이미지명 (각 버튼, 프로어스바, 래이블,픽쳐박스 등에 해당)
        /// </summary>
        public string imageName;
        /// <summary>
        /// Position and size kept as the raw text read from the skin definition; the Fixed fields
        /// hold the integer forms.
        /// </summary>
        public string left;
        public string top;
        public string width;
        public string height;
        /// <summary>
        /// 이 이미지로 하기때문에 호출한 컨트롤의 Width를 적을수 있다는걸 알리는 이름주기는것.
        /// </summary>
        public bool backgroundLargeHeight;
        public bool backgroundLargeWidth;
        public bool isPointChecked;
        /// <summary>
        /// 팝업등 특정 경우에 대한 처리방식
        /// </summary>
        public SkinSpecialWork specialWork;

        /// <summary>
        /// Images for each button state.
        /// </summary>
        public Image ButtonNormal = null;
        public Image ButtonHover = null;
        public Image ButtonDown = null;
        public Image ButtonDisable = null;
        public Image ButtonToNormal = null;
        /// <summary>
        /// The timer gets its target control through MessageTimerClass.
        /// </summary>
        public sydetro.Type.MessageTimerClass TimerMessage = null;
        public System.Collections.Hashtable picHandler;
        public bool isForeImage;
    }
}
