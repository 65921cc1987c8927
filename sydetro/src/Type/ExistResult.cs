/*
 * An existence check result: found and success flags, a count and the nested ExecuteResult.
 */
using System;

namespace sydetro.Type {
    public struct ExistResult {
        public bool isExist;
        public bool isSuccess;
        public int ExistCount;
        public ExecuteResult ExRet;
    }
}
