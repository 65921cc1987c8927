/*
 * Exposes one shared, mutable string collection that any code can change.
 */
using System.Collections.Specialized;
using sydetro;

namespace AUTOCREATE
{
    public static class DEFINE
    {
        public static StringCollection UsingTables = new StringCollection();
    }
}
