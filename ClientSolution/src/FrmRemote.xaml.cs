namespace ClientSolution
{
    /// <summary>
    /// FrmRemote.xaml에 대한 상호 작용 논리 (유틸리티 - 원격)
    /// </summary>
    public partial class FrmRemote : DevExpress.Xpf.Core.DXWindow
    {
        public FrmRemote()
        {
            this.InitializeComponent();
        }
    }
}
