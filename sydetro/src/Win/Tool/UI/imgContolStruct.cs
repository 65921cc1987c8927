using System.Drawing;
using System.Drawing.Drawing2D;

namespace sydetro.Type
{
    /// <summary>
    /// imageViewer 가 표시하는 이미지와 그 파일 정보
    /// </summary>
    public class imgContolStruct
    {
        public Bitmap image = null;
        public string fileName = "";
        public long fileSize = 0;
        public bool fiximage = false;                                    // true 이면 fixMode 로 그림
        public InterpolationMode fixMode = InterpolationMode.NearestNeighbor;
    }
}
