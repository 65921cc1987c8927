using System;
using System.Collections.Generic;
using System.IO;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 폴더의 파일 중 패턴(예 "*.txt", ";" 로 여러 개)에 맞는 것을 하나씩 돌려줍니다.
    /// 목록을 미리 만들지 않으므로 파일이 많은 폴더에서도 바로 시작합니다.
    /// </summary>
    public class FileSystemEnumerator : IDisposable
    {
        private readonly string rootPath;
        private readonly string[] patterns;
        private readonly bool includeSubDirs;

        public FileSystemEnumerator(string pathsToSearch, string fileTypesToMatch, bool includeSubDirs)
        {
            this.rootPath = pathsToSearch;
            this.patterns = fileTypesToMatch.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            this.includeSubDirs = includeSubDirs;
        }

        public IEnumerable<FileInfo> Matches()
        {
            SearchOption option = includeSubDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            DirectoryInfo dir = new DirectoryInfo(rootPath);
            foreach (string pattern in patterns)
            {
                foreach (FileInfo f in dir.EnumerateFiles(pattern.Trim(), option))
                {
                    yield return f;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
