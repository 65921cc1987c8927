/*
 * Lets callers raise routed events and add or remove routed-event handlers on a DependencyObject
 * by casting it to UIElement or ContentElement, the two WPF element bases that provide these
 * methods. Objects of any other type are silently ignored by all three methods.
 */
using System;
using System.Windows;

namespace sydetro.Wpf.Tool.UI
{
    internal static class RoutedEventHelper
    {
        #region Methods

        /// <summary>
        /// Raising goes through the element's own RaiseEvent, so the args' RoutedEvent and its
        /// routing strategy decide where it travels.
        /// </summary>
        internal static void RaiseEvent(DependencyObject target, RoutedEventArgs args)
        {
            if (target is UIElement)
            {
                (target as UIElement).RaiseEvent(args);
            }
            else if (target is ContentElement)
            {
                (target as ContentElement).RaiseEvent(args);
            }
        }

        /// <summary>
        /// A null element fails both casts and so adds nothing, without throwing.
        /// </summary>
        internal static void AddHandler(DependencyObject element, RoutedEvent routedEvent, System.Delegate handler)
        {
            UIElement uiElement = element as UIElement;
            if (uiElement != null)
            {
                uiElement.AddHandler(routedEvent, handler);
            }
            else
            {
                ContentElement ContentElement = element as ContentElement;
                if (ContentElement != null)
                {
                    ContentElement.AddHandler(routedEvent, handler);
                }
            }
        }

        internal static void RemoveHandler(DependencyObject element, RoutedEvent routedEvent, System.Delegate handler)
        {
            UIElement uiElement = element as UIElement;
            if (uiElement != null)
            {
                uiElement.RemoveHandler(routedEvent, handler);
            }
            else
            {
                ContentElement ContentElement = element as ContentElement;
                if (ContentElement != null)
                {
                    ContentElement.RemoveHandler(routedEvent, handler);
                }
            }
        }

        #endregion Methods
    }
}
