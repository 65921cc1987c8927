/*
 * Decorator that, each time it gets a new visual parent, sets that parent's Margin to zero if the
 * parent is a FrameworkElement.
 */
using System.Windows;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.UI
{
    public class RemoveParentMargin : System.Windows.Controls.Decorator
    {
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            var parent = VisualTreeHelper.GetParent(this) as FrameworkElement;
            if (parent != null)
                parent.Margin = new Thickness(0);
        }
    }
}
