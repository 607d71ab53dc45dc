/*
 * Turns TreeNode descriptions into WPF TreeViewItems, recursively copying name, uid and header and
 * building child items first. Each item gets a left-click handler that expands it and, when the
 * item has children and none of them is selected, selects its first child.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BrareLix
{
    public static class Trees
    {
        public class TreeNode
        {
            public string name;
            public string header;
            public string uid;
            public List<TreeNode> children = new List<TreeNode>();
        }

        /// <summary>
        /// Checks the item's children and, through recursion on each grandchild, every deeper
        /// level, but never the item itself. Each child is cast with as, so the items must all be
        /// TreeViewItems, as GetItem ensures.
        /// </summary>
        static bool OneIsSelected(TreeViewItem item)
        {
            foreach (var itm in item.Items)
            {
                var child = itm as TreeViewItem;

                if (child.Items.Count > 0)
                {
                    foreach (var grandChildObj in child.Items)
                    {
                        var grandChild = grandChildObj as TreeViewItem;
                        if (OneIsSelected(grandChild)) return true;
                        if (grandChild.IsSelected) return true;
                    }
                }

                if (child.IsSelected) return true;
            }

            return false;
        }

        private static  TreeViewItem GetItem(TreeNode node)
        {
            TreeViewItem item = new TreeViewItem();
            item.Name = node.name;
            item.Uid = node.uid;
            item.Header = node.header;

            foreach (var ch in node.children)
            {
                var treeItem = GetItem(ch);
                item.Items.Add(treeItem);
            }
            // The handler is attached to every item. For a leaf, Items.Count is 0, so only
            // IsExpanded is set.
            item.MouseLeftButtonUp += delegate
            {
                if (item.Items.Count > 0 && !OneIsSelected(item))
                {
                    (item.Items[0] as TreeViewItem).IsSelected = true;
                }


                item.IsExpanded = true;

            };

            return item;
        }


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
