/*
 * Four methods each paint a fixed set of tree nodes black in a TreeView whose layout the caller
 * must already have built: a single root at Nodes[0], a known number of children under it, and a
 * known number of grandchildren under each child. No method reads the tree's shape or loops; every
 * node is reached by hard-coded indices. The methods share no state and need no call order between
 * them. Each one suits only the layout its indices match: on a tree with fewer nodes it stops at
 * the first missing index, and on a tree with more it leaves the extra nodes alone.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

internal static partial class Module1
{
    /// <summary>
    /// Colors 14 children of the root (indices 0 to 13) and 40 of their grandchildren, with child 2
    /// needing at least 8 children, child 5 at least 6 and child 9 at least 9. A missing index
    /// makes the TreeNodeCollection indexer throw ArgumentOutOfRangeException, and a null TreeView
    /// throws NullReferenceException. Nodes colored before the failing line stay black.
    /// </summary>
    internal static void set_in_cert_item_black(TreeView TREE_CERTI)
    {
        // The root node itself is never recolored; only its descendants at depth one and two are.
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].ForeColor = Color.Black;
        // Only the grandchild indices listed here are reset. For example, if child 1 has a second
        // child, Nodes[0].Nodes[1].Nodes[1] keeps whatever color it had. Nodes three levels down
        // are never touched.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[5].ForeColor = Color.Black;
        // Child 6 needs at least two children here; child 7 and child 8 each need only one.
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[0].ForeColor = Color.Black;
        // Child 12 must have at least three children, and child 13 at least one, or the call fails
        // at that point.
        TREE_CERTI.Nodes[0].Nodes[12].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[0].ForeColor = Color.Black;
    }

    /// <summary>
    /// The smallest of the four layouts: it colors root children 0 to 3 and the first child of
    /// each, 8 nodes in all, so the root needs at least 4 children and each of them at least one.
    /// </summary>
    internal static void set_al_cert_item_black(TreeView TREE_CERTI)
    {
        // Setting Color.Black stores an explicit color on the node rather than Color.Empty. A
        // later change to the TreeView's own ForeColor therefore does not carry through to these
        // nodes.
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = Color.Black;

        // Children are colored before grandchildren. Only where an exception stops the run does
        // this order change the result, since the children are already black by then.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.Black;
    }

    /// <summary>
    /// Expects the largest layout: 17 root children (indices 0 to 16) and 53 grandchildren. It
    /// needs at least 13 children under child 14, 6 under child 15, and 5 each under children 9, 11
    /// and 16.
    /// </summary>
    internal static void set_eu_cert_item_black(TreeView TREE_CERTI)
    {
        // Like any WinForms control access, this should run on the thread that owns the TreeView,
        // because each assignment can make the control repaint.
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].ForeColor = Color.Black;
        // Grandchild counts differ from child to child, for example 1 under child 0, 2 under child
        // 1 and 4 under child 5. Any change to the tree's layout must be mirrored here index by
        // index.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[5].ForeColor = Color.Black;
        // Child 14 carries the most grandchildren in this layout; all 13, indices 0 to 12, are
        // colored in turn.
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[12].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[5].ForeColor = Color.Black;
        // Child 16 must have at least 5 children; a shorter list throws on the first missing index
        // after the earlier lines have already run.
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[4].ForeColor = Color.Black;
    }

    /// <summary>
    /// Colors 13 root children (indices 0 to 12) and 38 grandchildren. The tree therefore needs at
    /// least 5 children under child 1, 8 under child 2, 4 under child 3, 10 under child 8 and 3
    /// under child 11.
    /// </summary>
    internal static void set_us_cert_item_black(TreeView TREE_CERTI)
    {
        // Child 13 is never indexed here, so a tree with 13 root children is enough, and any
        // children past index 12 keep their current color.
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].ForeColor = Color.Black;
        // Children 0, 4, 5, 6, 7, 9, 10 and 12 have only their first child recolored; any further
        // children under them are left as they are.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.Black;
        // Child 8 needs ten children, indices 0 to 9, the most under any child in this layout.
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[2].ForeColor = Color.Black;
        // This is the last grandchild colored. If this index is missing, the exception comes only
        // after every other listed node has already turned black.
        TREE_CERTI.Nodes[0].Nodes[12].Nodes[0].ForeColor = Color.Black;
    }
}
