using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BrareLix
{
    /// <summary>
    /// Turns TreeNode descriptions into TreeViewItem controls and gives group items click-to-open
    /// behaviour.
    /// </summary>
    public static class Trees
    {
        /// <summary>
        /// Plain data node; children defaults to an empty list so GetItem can iterate it without a
        /// null check.
        /// </summary>
        public class TreeNode
        {
            public string name;
            public string header;
            public string uid;
            public List<TreeNode> children = new List<TreeNode>();
        }

        /// <summary>
        /// True when any descendant of item is selected, searched to any depth; each child is
        /// assumed to be a TreeViewItem.
        /// </summary>
        static bool OneIsSelected(TreeViewItem item)
        {
            foreach (var itm in item.Items)
            {
                var itmTree = itm as TreeViewItem;

                // The cast to TreeViewItem is not checked, so a non-TreeViewItem child would cause
                // a null dereference here.
                if (itmTree.Items.Count > 0)
                {
                    foreach (var sitm in itmTree.Items)
                    {
                        var sitmTain = sitm as TreeViewItem;
                        if (OneIsSelected(sitmTain)) return true;
                        if (sitmTain.IsSelected) return true;
                    }
                }

                if (itmTree.IsSelected) return true;
            }

            return false;
        }

        /// <summary>
        /// Counts how many TreeViewItem ancestors item has; stops at the first parent that is not a
        /// TreeViewItem.
        /// </summary>
        static private void CheckParents(TreeViewItem item, ref int count)
        {
            if (item.Parent != null && item.Parent is TreeViewItem)
            {
                count++;
                CheckParents(item.Parent as TreeViewItem, ref count);
            }
        }

        /// <summary>
        /// Children are built before the handler is attached, so the handler can rely on Items
        /// being complete.
        /// </summary>
        private static  TreeViewItem GetItem(TreeNode node)
        {
            TreeViewItem mItemTemp = new TreeViewItem();
            mItemTemp.Name = node.name;
            mItemTemp.Uid = node.uid;
            mItemTemp.Header = node.header;

            foreach (var ch in node.children)
            {
                var treeItem = GetItem(ch);
                mItemTemp.Items.Add(treeItem);
            }
            // Clicking a group header with no selected descendant selects its first child, so a
            // page is always shown.
            mItemTemp.MouseLeftButtonUp += delegate
            {
                if (mItemTemp.Items.Count > 0 && !OneIsSelected(mItemTemp))
                {
                    var countParents = 0;
                    CheckParents(mItemTemp, ref countParents);

                    (mItemTemp.Items[0] as TreeViewItem).IsSelected = true;
                }


                // Expands on every click, including leaves, where it has no visible effect.
                mItemTemp.IsExpanded = true;

            };

            return mItemTemp;
        }


        /// <summary>
        /// Builds top-level items in list order; an empty list gives an empty sequence.
        /// </summary>
        public static IEnumerable<TreeViewItem> GetItems(List<TreeNode> list)
        {
            var menus = new List<TreeViewItem>();
            foreach(var o in list)
            {
                menus.Add(GetItem(o));                
            }
            return menus;
        }

    }
}
