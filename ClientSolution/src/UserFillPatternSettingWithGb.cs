namespace ClientSolution
{
    /// <summary>
    /// 그룹박스로 묶인 채우기 설정 (UserFillPatternSetting 그대로: 그룹박스는 SET_GROUPBOX 로 설정)
    /// </summary>
    public class UserFillPatternSettingWithGb : UserFillPatternSetting
    {
    }
}
