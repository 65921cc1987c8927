/*
 * Empty class in the converters namespace that declares no members.
 */
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Converters
{
    public class _test_Converters
    {
    }
}
