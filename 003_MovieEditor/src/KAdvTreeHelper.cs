/*
 * Yields every node under an AdvTree node collection depth-first, each parent before its children,
 * by recursing into Node.Nodes.
 */
using DevComponents.AdvTree;
using System.Collections.Generic;

namespace MovieEditor
{
    class KAdvTreeHelper
    {
        public static System.Collections.IEnumerable GetAdvTreeAllNodes(NodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                Node node = nodes[i];
                yield return node;

                if (node.Nodes.Count > 0)
                {
                    foreach (Node n in GetAdvTreeAllNodes(node.Nodes))
                        yield return n;
                }
            }
        }
    }
}
