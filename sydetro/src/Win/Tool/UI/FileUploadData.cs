using System.Data;

namespace sydetro.Type
{
    /// <summary>
    /// Uploader 목록의 첨부파일 한개 (ListViewItem.Tag 에 보관)
    /// </summary>
    public class FileUploadData
    {
        public DBWriteMode Mode = DBWriteMode.None;
        public DataRow LoadRow = null;            // 서버에서 읽은 파일 Row, 새로 추가한 로컬파일은 null
        public string LocalFile = "";
        public long FileSize = 0;
        public string szTypeName = "";            // 파일 종류 이름
        public int IConIndex = 0;                 // 목록 ImageList 의 아이콘 번호
        public int File_SEQ = 0;                  // 구분 번호 (1부터, 구분 목록의 순서)
        public string File_SEQ_Title = "";
        public string File_SEQ_Filter = "";
    }
}
