/*
 * Tests a search tree of string pairs. The trees are built by hand from nodes and passed to
 * Module1's tree routines. A container is 32 bytes: word 0 is the aux object from
 * Native.Container, offset 24 holds the head node and offset 28 the element count. The head is
 * both the end marker and the empty child. It is flagged nil, and in an empty tree it is its own
 * root, leftmost and rightmost. Each new node's children point at it. Each node's value holds two
 * 28-byte strings, the key and an upper-case copy. Map links {b, d, f} and sets leftmost,
 * rightmost and count to match.
 */
using System.Collections.Generic;
using Xunit;
using static Native;
using Node = TreeNodeOwner._Node;

public unsafe class TreeTests
{
    private static Node* Head(TreeContainer* t) => (Node*)Word(t, 24);
    private static Node* Left(Node* n) => *Module1.GetNodeLeft(n);
    private static Node* Right(Node* n) => *Module1.GetNodeRight(n);
    private static Node* Parent(Node* n) => *Module1.GetNodeParent(n);

    /// <summary>
    /// The key string sits at value offset 0 and its upper-case copy at 28. Both children start at
    /// the head, with colour 1 and the nil flag cleared.
    /// </summary>
    private static Node* NewNode(TreeContainer* t, string key)
    {
        Node* n = Module1.AllocateTreeNodes(null, 1);
        String(key, (LayoutBlock*)Module1.GetNodeValue(n));
        String(key.ToUpperInvariant(), (LayoutBlock*)((byte*)Module1.GetNodeValue(n) + 28));
        Node* head = Head(t);
        Module1.AssignTreeNodePtr(null, Module1.GetNodeLeft(n), &head);
        Module1.AssignTreeNodePtr(null, Module1.GetNodeRight(n), &head);
        *Module1.GetNodeColor(n) = 1;
        *Module1.GetNodeIsNil(n) = 0;
        return n;
    }

    /// <summary>
    /// Sets both sides of the link: the parent's slot and the child's parent pointer.
    /// </summary>
    private static void Link(Node* parent, Node** slot, Node* child)
    {
        *slot = child;
        *Module1.GetNodeParent(child) = parent;
    }

    // The map {b, d, f}, linked by hand: d at the root, b and f below it.
    private static TreeContainer* Map(out Node* b, out Node* d, out Node* f)
    {
        var t = Container<TreeContainer>(32);
        Module1.InitTreeHead(t);
        d = NewNode(t, "d");
        b = NewNode(t, "b");
        f = NewNode(t, "f");
        Link(Head(t), Module1.GetTreeRoot(t), d);
        Link(d, Module1.GetNodeLeft(d), b);
        Link(d, Module1.GetNodeRight(d), f);
        *Module1.GetTreeLeftmost(t) = b;
        *Module1.GetTreeRightmost(t) = f;
        *(int*)((byte*)t + 28) = 3;
        return t;
    }

    private static string Key(TreeContainer.iterator* it) => Read((LayoutBlock*)Module1.GetTreeIteratorValue(it));

    [Fact]
    public void SetUpAndTearDown()
    {
        var t = Container<TreeContainer>(32);
        Module1.InitTreeHead(t);
        Node* head = Head(t);
        Assert.True(*Module1.GetNodeIsNil(head) != 0);
        Assert.Equal(1, *Module1.GetNodeColor(head));
        Assert.True(*Module1.GetTreeRoot(t) == head && *Module1.GetTreeLeftmost(t) == head && *Module1.GetTreeRightmost(t) == head);
        Assert.Equal(76695844u, Module1.GetTreeCapacityLimit(t));
        // DestroyTree zeroes the head pointer and the container's aux word.
        Module1.DestroyTree((MapHolder*)t);
        Assert.Equal(0, Word(t, 24));
        Assert.Equal(0, Word(t, 0));

        t = Map(out _, out _, out _);
        // ClearTree resets root, leftmost and rightmost to the head and the count to 0.
        Module1.ClearTree(t);
        head = Head(t);
        Assert.True(*Module1.GetTreeRoot(t) == head && *Module1.GetTreeLeftmost(t) == head && *Module1.GetTreeRightmost(t) == head);
        Assert.Equal(0, Word(t, 28));
        TreeContainer.iterator it;
        Module1.GetTreeLeftmostIterator(t, &it);
        // In an empty tree, begin is the head, which is also end.
        Assert.True(Module1.GetTreeNode((TreeContainer.const_iterator*)&it) == head);
        Module1.DestroyTree((MapHolder*)t);

        t = Map(out _, out _, out _);
        // DestroyTreeContainer tears down a populated map, and DestroyMapBase an empty container.
        Module1.DestroyTreeContainer(t);
        Module1.DestroyMapBase((MapBase*)Container<TreeContainer>(32));
    }

    [Fact]
    public void LookUp()
    {
        var t = Map(out Node* b, out Node* d, out Node* f);
        Assert.True(Module1.GetLowerBoundNode(t, String("d")) == d);
        // "a" is below every key, so the lower bound is the smallest key, b.
        Assert.True(Module1.GetLowerBoundNode(t, String("a")) == b);
        // Between two keys: the first key not less than it.
        Assert.True(Module1.GetLowerBoundNode(t, String("c")) == d);
        Assert.True(Module1.GetLowerBoundNode(t, String("e")) == f);
        // Past the last key: the head.
        Assert.True(Module1.GetLowerBoundNode(t, String("g")) == Head(t));

        TreeContainer.iterator it;
        Module1.GetTreeLowerBound(t, &it, String("f"));
        Assert.Equal("f", Key(&it));
        // The value's second string, at offset 28, holds the upper-case copy.
        Assert.Equal("F", Read((LayoutBlock*)((byte*)Module1.GetConstTreeValue((TreeContainer.const_iterator*)&it) + 28)));
        Assert.Equal("b", Read(Module1.GetNodeKey(b)));
        Module1.DestroyTree((MapHolder*)t);
    }

    /// <summary>
    /// Collects the keys in order. A backward walk starts at end and steps back once to reach the
    /// last key.
    /// </summary>
    private static List<string> Walk(TreeContainer* t, bool forward)
    {
        var keys = new List<string>();
        TreeContainer.iterator it, end;
        Module1.GetTreeEnd(t, &end);
        if (forward) Module1.GetTreeLeftmostIterator(t, &it);
        else { it = end; Module1.RetreatTreeIterator(&it); }
        // The backward loop ends only because stepping back from the first key lands on the head.
        while (Module1.IsConstIteratorNotEqual((TreeContainer.const_iterator*)&it, (TreeContainer.const_iterator*)&end))
        {
            keys.Add(Key(&it));
            if (forward) Module1.AdvanceConstTreeIterator((TreeContainer.const_iterator*)&it);
            else Module1.RetreatConstTreeIterator((TreeContainer.const_iterator*)&it);
        }
        return keys;
    }

    [Fact]
    public void WalkBothWays()
    {
        var t = Map(out Node* b, out Node* d, out Node* f);
        Assert.Equal(new[] { "b", "d", "f" }, Walk(t, true));
        Assert.Equal(new[] { "f", "d", "b" }, Walk(t, false));
        Assert.True(Module1.GetTreeMaximum(d) == f);
        Assert.True(Module1.GetTreeMinimum(d) == b);
        Module1.DestroyTree((MapHolder*)t);
    }

    [Fact]
    public void Rotate()
    {
        var t = Map(out Node* b, out Node* d, out Node* f);
        // At the root: f moves up, d becomes its left child.
        Module1.RotateTreeLeft(t, d);
        Assert.True(*Module1.GetTreeRoot(t) == f && Parent(f) == Head(t));
        // d keeps b as its left child and takes f's empty left side, which is the head, as its
        // right child.
        Assert.True(Left(f) == d && Parent(d) == f && Right(d) == Head(t) && Left(d) == b);
        // Below the root: b moves up into d's place under f.
        Module1.RotateTreeRight(t, d);
        Assert.True(Left(f) == b && Parent(b) == f && Right(b) == d && Parent(d) == b && Left(d) == Head(t));
        // Rotations keep the in-order sequence.
        Assert.Equal(new[] { "b", "d", "f" }, Walk(t, true));
        // Right at the root, then right again below it: a chain b, d, f.
        Module1.RotateTreeRight(t, f);
        Assert.True(*Module1.GetTreeRoot(t) == b && Right(b) == f && Left(f) == d);
        // f now hangs below b. Rotating it right lifts d into f's place, which leaves the
        // right-leaning chain b → d → f.
        Module1.RotateTreeRight(t, f);
        Assert.True(Right(b) == d && Right(d) == f && Parent(f) == d && Parent(d) == b);
        Assert.Equal(new[] { "f", "d", "b" }, Walk(t, false));
        Module1.DestroyTree((MapHolder*)t);
    }
}
