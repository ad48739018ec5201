/*
 * Orders tree Node objects for a non-generic IComparer sort, using the NodeSortType given to the
 * constructor. The sort key is one of three things: the node Text, the im_client text of the
 * node's SyraLin.Buddy Key, or that im_client text followed by a space and the Text. Compare first
 * works out an ascending result from the chosen key. The closing switch then negates that result
 * for the dsc types, so each asc/dsc pair gives mirror-image orders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Controls;

namespace SyraLin.Objects
{
    public class NodeComparer : IComparer
    {
        /// <summary>
        /// Set once in the constructor; every Compare call branches on it.
        /// </summary>
        private NodeSortType _Type;
        public NodeComparer(NodeSortType SortType)
        {
            _Type = SortType;
        }
        /// <summary>
        /// Each asc member is even and its dsc partner is the next odd value, but Compare only
        /// tests members by name.
        /// </summary>
        public enum NodeSortType : int
        {
            ascName = 0,
            dscName = 1,
            ascIM = 2,
            dscIM = 3,
            ascNameIM = 4,
            dscNameIM = 5,
            ascGroups = 6,
            dscGroups = 7
        }

        public int Compare(object x, object y)
        {
            Node lvX = (x as Node);
            Node lvY = (y as Node);
            int intReturn = 0;

            // String.Compare(string, string) is culture-sensitive and places a null Text before
            // any string.
            if (_Type == NodeSortType.ascName || _Type == NodeSortType.dscName)
            {
                intReturn = String.Compare(lvX.Text, lvY.Text);
            }
            else if (_Type == NodeSortType.ascIM || _Type == NodeSortType.dscIM)
            {
                // A node counts as a buddy only when its Key's ToString() is exactly
                // "SyraLin.Buddy". That is the default type name, so an override of ToString
                // would break it.
                if (lvX.Key.ToString() == "SyraLin.Buddy" && lvY.Key.ToString() == "SyraLin.Buddy")
                {                    
                    // Both nodes are buddies, so the comparison is by text, not number: im_client
                    // texts "10" and "2" would put "10" first.
                    intReturn = String.Compare(((SyraLin.Buddy)lvX.Key).im_client.ToString(), ((SyraLin.Buddy)lvY.Key).im_client.ToString());
                }
                else if (lvX.Key.ToString() == "SyraLin.Buddy" && lvY.Key.ToString() != "SyraLin.Buddy")
                {
                    // A non-buddy node is treated as the text "1", so a buddy whose im_client text
                    // is "0" sorts before it in ascending order.
                    intReturn = String.Compare(((SyraLin.Buddy)lvX.Key).im_client.ToString(), "1");
                }
                else if (lvX.Key.ToString() != "SyraLin.Buddy" && lvY.Key.ToString() == "SyraLin.Buddy")
                {
                    intReturn = String.Compare("1", ((SyraLin.Buddy)lvY.Key).im_client.ToString());
                }
                else
                {
                    // Two non-buddy nodes tie, so the sort algorithm alone decides their relative
                    // order.
                    intReturn = 0;
                }
            }
            else if (_Type == NodeSortType.ascNameIM || _Type == NodeSortType.dscNameIM)
            {
                if (lvX.Key.ToString() == "SyraLin.Buddy" && lvY.Key.ToString() == "SyraLin.Buddy")
                {
                    // The IM value leads and the name breaks ties: "1 Bob" comes before "2 Alice",
                    // and "1 Amy" comes before "1 Bob".
                    intReturn = String.Compare(((SyraLin.Buddy)lvX.Key).im_client.ToString() + " " + lvX.Text, ((SyraLin.Buddy)lvY.Key).im_client.ToString() + " " + lvY.Text);
                }
                else if (lvX.Key.ToString() == "SyraLin.Buddy" && lvY.Key.ToString() != "SyraLin.Buddy")
                {
                    intReturn = String.Compare(((SyraLin.Buddy)lvX.Key).im_client.ToString() + " " + lvX.Text, "1 " + lvY.Text);
                }
                else if (lvX.Key.ToString() != "SyraLin.Buddy" && lvY.Key.ToString() == "SyraLin.Buddy")
                {
                    intReturn = String.Compare("1 " + lvX.Text, ((SyraLin.Buddy)lvY.Key).im_client.ToString() + " " + lvY.Text);
                }
                else
                {
                    intReturn = 0;
                }
            }
            else
            {
                // All other types, including ascGroups and dscGroups, fall back to comparing Text.
                intReturn = String.Compare(lvX.Text, lvY.Text);
            }

            // intReturn always holds an ascending result here; only the dsc cases change its sign.
            switch (_Type)
            {
                case NodeSortType.ascName:
                    return intReturn;
                case NodeSortType.dscName:
                    // Inverts the result by negating it; equal items still compare as 0.
                    if (intReturn == 1)
                        return -1;

                    return -intReturn;
                case NodeSortType.ascIM:
                    return intReturn;
                case NodeSortType.dscIM:
                    // A result of exactly 1 becomes -1, and any other value is negated, so both
                    // paths flip the sign.
                    if (intReturn == 1)
                        return -1;

                    return -intReturn;
                case NodeSortType.ascNameIM:
                    return intReturn;
                case NodeSortType.dscNameIM:
                    if (intReturn == 1)
                        return -1;

                    return -intReturn;
                case NodeSortType.dscGroups:
                    if (intReturn == 1)
                        return -1;

                    return -intReturn;
                case NodeSortType.ascGroups:
                    return intReturn;
                default:
                    return intReturn;
            }

        }
    }
}
