using System;


namespace sydetro
{
    /// <summary>
    /// WinForm DLL 모음
    /// </summary>
    public static class talroRo
    {
        /// <summary>
        /// sydetro.WinForms 초기화
        /// </summary>
        /// <param name="_PGMINFO"></param>
        public static void SetProgram(sydetro.Type.ProgramInfo _PGMINFO)
        {
            // This replaces the program info held in iasm.PGMINFO for everything that reads
            // it, and a later call overwrites an earlier one.
            iasm.PGMINFO = _PGMINFO;
        }

        /// <summary>
        /// 제품설정
        /// </summary>
        public static Win.Product Product = new Win.Product();

        /// <summary>
        /// 폼관련 (FormLoad, ShowForm)
        /// </summary>
        public static Win.FormsMain Forms = new Win.FormsMain();

        /// <summary>
        /// 단축키 관련 (주로사용, 저장, AUTO클릭 등)
        /// </summary>
        public static Win.Functions.ShortCut ShortCut = new Win.Functions.ShortCut();

        /// <summary>
        /// 키보드 키 이벤트 가져오기
        /// </summary>
        public static Win.Extension.Hook Hook = new Win.Extension.Hook();

        /// <summary>
        /// 프린트를 위한 DataGridView 클래스
        /// </summary>
        public static Win.Extension.PrintDGV PrintDgv = new Win.Extension.PrintDGV();

        /// <summary>
        /// DataGridView를 위한 설정
        /// </summary>
        public static Win.DBControls.GridViewController GridView = new Win.DBControls.GridViewController();

        /// <summary>
        /// ControlEx 및 DataTable 간의 DB 연동을 위한 엔진
        /// </summary>
        public static Win.DBControls.DBControlMain DBControl = new Win.DBControls.DBControlMain();




    }
}
