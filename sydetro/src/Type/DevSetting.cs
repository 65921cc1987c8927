/*
 * Carries one setting, a release path, as a public field.
 */
using System;

namespace sydetro.Type
{
    public class DevSetting
    {
        public string ReleasePath;
    }
}
