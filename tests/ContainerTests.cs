/*
 * Tests drive container, iterator and node routines in Module over memory built by hand with
 * Module.@new, and check the results against the nodes' key order or against Module.IsLive. The
 * Tree helper lays out a container block, a sentinel head and a balanced tree of nodes. In each
 * node, +0 holds the left child, +4 the parent, +8 the right child and +12 the value. In the head,
 * +0 holds the first node, +4 the root and +8 the last node. Each test then walks, compares,
 * deletes or frees these blocks, so every block must come from Module.@new for the liveness checks
 * to mean anything.
 */
using System;
using System.Collections.Generic;
using Xunit;
using IhC = std.ih.const_iterator;
using DrC = std.dr.const_iterator;
using DrI = std.dr.iterator;
using KC = std.k.const_iterator;

public unsafe class ContainerTests {
    // A container (at 'at' in its block) over a balanced tree; the nodes come back in key order.
    static int[] Tree(int count, int size, int isnil, out int tree, bool strings = true, int at = 0) {
        // The block is at+12 bytes and the returned pointer is moved on by 'at', so the
        // container's head field (+4) and count field (+8) still fall inside it; the teardown case
        // with 96 uses this to place the container inside a larger object.
        tree = (int)Module.@new((uint)(at + 12)) + at;
        // The sentinel head is a node-sized block; callers pass size - 3 as isnil, and the flag
        // byte there is set to 1 only on the head.
        int head = (int)Module.@new((uint)size);
        *(sbyte*)(head + isnil) = 1;
        // count must be at least 1, because the head's first and last links read nodes[0] and
        // nodes[count - 1].
        int[] nodes = new int[count];
        // With strings set, each node's +12 field is filled from the one-character text; the
        // teardown test takes that field minus 16 as the string's own allocation and expects it to
        // be freed.
        fixed (byte* text = "v"u8) {
            for (int i = 0; i < count; i++) {
                nodes[i] = (int)Module.@new((uint)size);
                if (strings) {
                    Module.ecr((ATL.CStringT*)(nodes[i] + 12), (sbyte*)text);
                }
            }
        }
        // Builds a balanced subtree over nodes[lo..hi] and returns its root, or the head for an
        // empty range, so every missing child points at the sentinel. The middle index rounds up:
        // for five nodes the root is nodes[2], Link(0, 1) picks nodes[1] with nodes[0] as its left
        // child, and Link(3, 4) picks nodes[4] with nodes[3] as its left child.
        int Link(int lo, int hi, int parent) {
            if (lo > hi) {
                return head;
            }
            int mid = (lo + hi + 1) / 2, node = nodes[mid];
            *(int*)(node + 4) = parent;
            *(int*)node = Link(lo, mid - 1, node);
            *(int*)(node + 8) = Link(mid + 1, hi, node);
            return node;
        }
        *(int*)(head + 4) = Link(0, count - 1, head);
        *(int*)head = nodes[0];
        *(int*)(head + 8) = nodes[count - 1];
        *(int*)(tree + 4) = head;
        *(int*)(tree + 8) = count;
        // The returned array is in key order, so nodes[i] is what an in-order walk should reach at
        // step i.
        return nodes;
    }

    [Fact]
    public void MethodMapIteratorVisitsKeysInOrderAndStaysAtTheHead() {
        // The 76-byte nodes get no string at +12, the same layout the deleter test fills in by
        // hand.
        int[] nodes = Tree(5, 76, 73, out int tree, strings: false);
        int head = *(int*)(tree + 4), it, end;
        // The walk starts at the head's leftmost link, which is nodes[0], and the end iterator is
        // built on the head itself.
        Module.dub((std.ih.iterator*)&it, (std.im._Node*)*(int*)head);
        Module.dub((std.ih.iterator*)&end, (std.im._Node*)head);
        foreach (int node in nodes) {
            Assert.True(Module.dtz((IhC*)&it, (IhC*)&end));
            Assert.Equal(node, (int)Module.dun((IhC*)&it));
            Module.dty((std.ih.iterator*)&it);
        }
        // After five steps the iterator must equal end; one more step must leave it on the head
        // rather than move past it.
        Assert.True(Module.duc((IhC*)&it, (IhC*)&end));
        Module.dty((std.ih.iterator*)&it);
        Assert.Equal(head, it);
    }

    [Fact]
    public void FilterSetIteratorWalksBothWaysAndStaysAtTheLeftmost() {
        int[] nodes = Tree(5, 20, 17, out int tree);
        // The iterator starts at -1 so the next assertion proves the one-argument eap writes zero
        // rather than leaving the value as it was.
        int it = -1, end;
        Module.eap((DrI*)&it);
        Assert.Equal(0, it);
        Module.eap((DrI*)&it, (std.el._Node*)nodes[0]);
        Module.eap((DrI*)&end, (std.el._Node*)*(int*)(tree + 4));
        foreach (int node in nodes) {
            Assert.True(Module.eas((DrC*)&it, (DrC*)&end));
            Assert.Equal(node, (int)Module.ean((DrC*)&it));
            // eal must yield the address of the node's +12 value, so each node's result is its own
            // address plus 12.
            Assert.Equal(node + 12, (int)Module.eal((DrI*)&it));
            Module.eaq((DrI*)&it);
        }
        // Stepping again from end must keep the iterator at end.
        Module.eaq((DrI*)&it);
        Assert.True(Module.eam((DrC*)&it, (DrC*)&end));
        // Each backward step from the head should reach the next-lower node, nodes[4] first and
        // nodes[0] last.
        for (int i = nodes.Length - 1; i >= 0; i--) {
            Module.ear((DrI*)&it);
            Assert.Equal(nodes[i], it);
        }
        // One more backward step from the leftmost node must leave it on nodes[0] rather than
        // wrapping to the head.
        Module.ear((DrI*)&it);
        Assert.Equal(nodes[0], it);
    }

    [Fact]
    public void OtherTreeIteratorsStepInOrderToTheEnd() {
        int[] nodes = Tree(5, 124, 121, out int tree);
        // These iterators are treated as bare node pointers, so the walk can start by assigning
        // nodes[0] directly.
        int it = nodes[0], end, old;
        Module.edb((std.du*)tree, (std.du.iterator*)&end);
        foreach (int node in nodes) {
            Assert.Equal(node, it);
            Module.dwe((std.du.iterator*)&it);
        }
        Assert.False(Module.dwa((std.du.const_iterator*)&it, (std.du.const_iterator*)&end));

        nodes = Tree(5, 20, 17, out tree);
        Module.ebl((std.kx.iterator*)&it, (std.lb._Node*)nodes[0]);
        foreach (int node in nodes) {
            Assert.Equal(node, it);
            Module.ebm((std.kx.const_iterator*)&it);
        }
        // Five steps from nodes[0] must land on the head, which is stored at the container's +4.
        Assert.Equal(*(int*)(tree + 4), it);

        nodes = Tree(5, 20, 17, out tree);
        Module.edw((std.e*)tree, (std.e.iterator*)&end);
        it = nodes[0];
        foreach (int node in nodes) {
            Assert.True(Module.NotEqual((std.e.const_iterator*)&it, (std.e.const_iterator*)&end));
            // The test expects old to receive the position before the step, so old matches the
            // node just visited while it moves on.
            Module.PostIncrement((std.e.iterator*)&it, (std.e.iterator*)&old, 0);
            Assert.Equal(node, old);
        }
        Assert.Equal(end, it);

        nodes = Tree(5, 20, 17, out tree);
        // As with eap, the no-argument form must set the iterator to zero.
        Module.eem((std.ea.iterator*)&it);
        Assert.Equal(0, it);
        Module.eeb((std.ea*)tree, (std.ea.iterator*)&end);
        it = nodes[0];
        foreach (int node in nodes) {
            Assert.Equal(node + 12, (int)Module.een((std.ea.iterator*)&it));
            Module.Increment((std.ea.iterator*)&it);
        }
        Assert.False(Module.eep((std.ea.const_iterator*)&it, (std.ea.const_iterator*)&end));
        // Both size calls must report the count of 5 that Tree wrote at the container's +8.
        Assert.Equal(5u, Module.eec((std.ea*)tree));
        Assert.Equal(5u, Module.eei((std.eb*)tree));
        // eeh fills it and returns a pointer whose value must equal the end iterator taken from
        // the same container.
        Assert.Equal(end, *(int*)Module.eeh((std.eb*)tree, (std.eb.iterator*)&it));
    }

    [Fact]
    public void TeardownFreesEveryNodeItsStringAndTheHead() {
        // Each case gives a node size and a teardown call; only the last builds the container 96
        // bytes into its block and hands ecq the start of that enclosing block.
        var cases = new (int Size, int At, Action<int> Free)[] {
            (108, 0, t => Module.dtw((std.ij*)t)), (108, 0, t => Module.dtx((std.il*)t)),
            (124, 0, t => Module.duy((std.dm*)t)), (124, 0, t => Module.dvv((std.du*)t)),
            (268, 0, t => Module.dxl((std.jx*)t)), (268, 0, t => Module.dxt((std.jw*)t)),
            (20, 0, t => Module.ecl((std.i*)t)), (20, 0, t => Module.edu((std.e*)t)),
            (20, 0, t => Module.ecm((std.dn*)t)), (20, 0, t => Module.edz((std.ea*)t)),
            (20, 0, t => Module.ecn((std.dp*)t)), (20, 0, t => Module.eef((std.eb*)t)),
            (20, 0, t => Module.eco((std.v*)t)), (20, 0, t => Module.edc((std.q*)t)),
            (20, 96, t => Module.ecq((std.op*)(t - 96))),
        };
        foreach (var (size, at, free) in cases) {
            int[] nodes = Tree(5, size, size - 3, out int tree, at: at);
            // The blocks expected to be freed are the head, every node and every node's string
            // allocation, which starts 16 bytes before the characters.
            var blocks = new List<int> { *(int*)(tree + 4) };
            foreach (int node in nodes) {
                blocks.Add(node);
                blocks.Add(*(int*)(node + 12) - 16);
            }
            free(tree);
            Assert.All(blocks, block => Assert.False(Module.IsLive((void*)block)));
        }
    }

    /// <summary>
    /// Each deleter runs once with 2 and once with 1. Both calls must destroy the value and return
    /// the node pointer, but only 1, which has bit 0 set, may free the node.
    /// </summary>
    [Fact]
    public void NodeDeletersDestroyTheValueAndFreeOnlyWithBitZero() {
        var cases = new (int Size, Func<int, uint, nint> Delete)[] {
            (76, (n, h) => (nint)Module.dur((std.im._Node*)n, h)),
            (108, (n, h) => (nint)Module.dus((std.io._Node*)n, h)),
            (124, (n, h) => (nint)Module.dwq((std.eo._Node*)n, h)),
            (268, (n, h) => (nint)Module.dyt((std.ka._Node*)n, h)),
            (20, (n, h) => (nint)Module.eax((std.el._Node*)n, h)),
            (20, (n, h) => (nint)Module.DeleteNode((std.aa._Node*)n, h)),
            (20, (n, h) => (nint)Module.DeleteNode((std.z._Node*)n, h)),
            (20, (n, h) => (nint)Module.DeleteNode((std.eg._Node*)n, h)),
        };
        foreach (var (size, delete) in cases) {
            foreach (uint h in new[] { 2u, 1u }) {
                // A one-node tree gives a lone node with the right layout; the 76-byte node's
                // value is built below instead of as a string.
                int node = Tree(1, size, size - 3, out _, strings: size != 76)[0];
                // For string nodes the value block is the string's allocation, 16 bytes before the
                // characters at +12.
                int value = *(int*)(node + 12) - 16;
                if (size == 76) {
                    // CMethodInfo: the name on the heap, the return type "int" inline.
                    value = (int)Module.@new(16);
                    *(int*)(node + 16) = value;
                    *(int*)(node + 36) = 8;
                    *(int*)(node + 44) = 0x746e69;
                    *(int*)(node + 64) = 15;
                }
                Assert.Equal(node, (int)delete(node, h));
                Assert.False(Module.IsLive((void*)value));
                // With 2 the node block must still be live; with 1 it must be gone.
                Assert.Equal(h == 2u, Module.IsLive((void*)node));
            }
        }
        int text = *(int*)(Tree(1, 20, 17, out _)[0] + 12);
        *(int*)(text - 4) = 2;
        // The int 4 bytes before the characters was set to 2, so the first Destroy must leave the
        // allocation live and only the second may free it.
        Module.Destroy((std.ah*)&text);
        Assert.True(Module.IsLive((void*)(text - 16)));
        Module.Destroy((std.ah*)&text);
        Assert.False(Module.IsLive((void*)(text - 16)));
    }

    [Fact]
    public void VectorIteratorsStepByTheirElementSize() {
        // The 84-byte block holds three 28-byte elements, so end is strings + 84 and element i
        // starts at strings + 28 * i; for i = 2 that is strings + 56.
        int strings = (int)Module.@new(84), it, end = strings + 84;
        uint* words = (uint*)Module.@new(12);
        std.af.const_iterator word, wordsEnd;
        std.ag.const_iterator one, bytesEnd;
        Module.ebp((KC*)&it, (std.@string*)strings);
        // The same 12 bytes are walked as three uints and as bytes; the byte end is set at +3 so
        // both walks take three steps and must end together.
        Module.ConstructIterator(&word, words);
        Module.ConstructIterator(&wordsEnd, words + 3);
        Module.ConstructIterator(&one, (byte*)words);
        Module.ConstructIterator(&bytesEnd, (byte*)words + 3);
        for (int i = 0; i < 3; i++) {
            Assert.True(Module.ebk((KC*)&it, (KC*)&end));
            Assert.Equal(strings + 28 * i, (int)Module.ebo((KC*)&it));
            Assert.Equal(strings + 28 * i, (int)Module.ebr((std.k.iterator*)&it));
            Assert.True(Module.NotEqual(&word, &wordsEnd) && Module.NotEqual(&one, &bytesEnd));
            Assert.True(Module.GetPointer(&word) == words + i);
            Assert.True(Module.GetPointer(&one) == (byte*)words + i);
            Module.ebn((KC*)&it);
            Module.Increment(&word);
            Module.Increment(&one);
        }
        // After three steps each iterator must equal its end.
        Assert.False(Module.ebk((KC*)&it, (KC*)&end));
        Assert.False(Module.NotEqual(&word, &wordsEnd) || Module.NotEqual(&one, &bytesEnd));
    }
}
