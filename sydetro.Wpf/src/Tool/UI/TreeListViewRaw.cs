/*
 * Builds a tree whose item containers are all TreeListViewItem, so each item can report its depth.
 * The depth is worked out by walking up to the parent container and is cached after the first
 * read.
 */
using System.Windows.Controls;
using System.Windows;


namespace sydetro.Wpf.Tool.UI
{
    public class TreeListViewRaw : TreeView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Top-level items get TreeListViewItem containers, which are the ones Level can walk
            // up from.
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is TreeListViewItem);
        }
    }

    public class TreeListViewItem : TreeViewItem
    {
        /// <summary>
        /// -1 marks a level that has not been computed yet.
        /// </summary>
        private int _level = -1;

        public int Level
        {
            get
            {
                // Computed once and then cached, so the item must already be placed under its
                // parent when Level is first read. A root item gives 0 and its grandchild gives 2.
                if (_level == -1)
                {
                    TreeListViewItem parent =
                        ItemsControl.ItemsControlFromItemContainer(this) as TreeListViewItem;
                    _level = (parent != null) ? parent.Level + 1 : 0;
                }
                return _level;
            }
        }

        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            // Child containers are also TreeListViewItem, so the parent lookup in Level succeeds
            // at every depth.
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is TreeListViewItem);
        }
    }
}
