/*
 * Helpers for the WPF visual tree: finding the first descendant of an exact type or the nearest
 * ancestor of a type, testing whether an element overlaps a ScrollViewer's visible area, and
 * switching elements between a normal look and a dimmed, unclickable one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Functions
{
    public class VisualElement
    {
        /// <summary>
        /// Searches depth-first, checking the element before its children; only the exact runtime
        /// type matches, not subclasses, and null means no match.
        /// </summary>
        public Visual FindTypeVisual(Visual element, System.Type type)
        {
            if (element == null)
            {
                return null;
            }

            if (element.GetType() == type)
            {
                return element;
            }
            Visual foundElement = null;
            // Applying the template first creates the template's children before they are counted.
            if (element is FrameworkElement)
            {
                (element as FrameworkElement).ApplyTemplate();
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                // Non-Visual children such as Visual3D arrive as null and are skipped by the null
                // check.
                Visual visual = VisualTreeHelper.GetChild(element, i) as Visual;
                foundElement = FindTypeVisual(visual, type);
                if (foundElement != null)
                    break;
            }
            return foundElement;
        }

        /// <summary>
        /// Begins at the child's parent, so the child never matches itself; returns null once the
        /// root is passed.
        /// </summary>
        public T FindParent<T>(DependencyObject child)
                where T : DependencyObject
        {
            //get parent item
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            //we've reached the end of the tree
            if (parentObject == null) return null;
            //check if the parent matches the type we're looking for
            T parent = parentObject as T;
            if (parent != null)
                return parent;
            else
                return FindParent<T>(parentObject);
        }

        public bool ScrollViwerObjectContainCheck(ScrollViewer sc, UIElement Sitem)
        {
            bool isIntersectPanel = false;
            // Maps the item's bounds into the viewer's coordinates; any overlap with the viewer's
            // own rectangle, even partial, counts. Throws if sc is not an ancestor of Sitem.
            GeneralTransform gt = Sitem.TransformToAncestor(sc);
            Rect panelRect = gt.TransformBounds(new Rect(new Point(0, 0), Sitem.RenderSize));
            Rect intersection = Rect.Intersect(new Rect(new Point(0, 0), sc.RenderSize), panelRect);
            if (intersection == Rect.Empty)
            {
                isIntersectPanel = false;
            }
            else
            {
                isIntersectPanel = true;
            }
            return isIntersectPanel;
        }

        public void OpacityEnable(params UIElement[] item)
        {
            for (int i = 0; i < item.Length; i++)
            {
                if (item[i] == null)
                    continue;

                item[i].IsHitTestVisible = true;
                item[i].Opacity = 1d;
            }
        }

        public void OpacityDisable(params UIElement[] item)
        {
            for (int i = 0; i < item.Length; i++)
            {
                if (item[i] == null)
                    continue;
                item[i].IsHitTestVisible = false;
                item[i].Opacity = 0.5d;
            }
        }

    }
}
