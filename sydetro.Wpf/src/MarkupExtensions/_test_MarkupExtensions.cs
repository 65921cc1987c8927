/*
 * Empty class with no members or behavior.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
namespace sydetro.Wpf.MarkupExtensions
{
    public class _test_MarkupExtensions
    {
    }
}
