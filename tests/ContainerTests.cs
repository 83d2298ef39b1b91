/*
 * Tests Module1's container routines on raw blocks laid out with 4-byte words. They check results
 * by reading words at fixed offsets: 12 for begin, 16 for end and 20 for capacity end. Fill and
 * copy routines build only into raw storage and return the new end, so each test writes offset 16
 * itself. The sequence is reserve, fill, iterate, copy, move backward, then destroy. Destruction
 * is verified by zeroed words.
 */
using System.Runtime.InteropServices;
using std;
using Xunit;
using static Native;

public unsafe class ContainerTests
{
    /// <summary>
    /// These values are stored and compared only, never dereferenced.
    /// </summary>
    private static LayoutBlock* P(int value) => (LayoutBlock*)value;

    [Fact]
    public void PointerVector()
    {
        var v = Container<PointerVector>(24);
        // Reserving 5 pointer slots puts capacity end at begin + 5 × 4 = begin + 20.
        Assert.True(Module1.ReserveVector(v, 5));
        int first = Word(v, 12);
        Assert.Equal(first + 20, Word(v, 20));
        LayoutBlock* seven = P(7);
        *(int*)((byte*)v + 16) = (int)Module1.UninitializedFillVector(v, (LayoutBlock**)first, 3, &seven);
        Assert.Equal(5u, Module1.GetVectorCapacity(v));
        Assert.Equal(3u, Module1.GetVectorSize(v));
        // 4294967295 / 4, rounded down.
        Assert.Equal(1073741823u, Module1.GetVectorMaxSize(v));

        VectorIterator atStart, atEnd;
        Module1.GetVectorBegin(v, &atStart);
        Module1.GetVectorEnd(v, &atEnd);
        // End minus begin is 12 bytes, which is 3 elements.
        Assert.Equal(3, Module1.GetVectorIteratorDistance((VectorCursor*)&atEnd, (VectorCursor*)&atStart));
        Module1.OffsetVectorIterator(&atStart, 2);
        // An offset of 2 moves the pointer 8 bytes. The later -2 and +3 land exactly on end.
        Assert.Equal(first + 8, Word(&atStart, 4));
        Module1.OffsetVectorIterator(&atStart, -2);
        Module1.OffsetVectorIterator(&atStart, 3);
        Assert.Equal(Word(&atEnd, 4), Word(&atStart, 4));

        var items = (LayoutBlock**)first;
        items[1] = P(8);
        items[2] = P(9);
        LayoutBlock** copy = (LayoutBlock**)Alloc(12);
        Assert.True(Module1.CopyVectorRange(v, items, items + 3, copy) == copy + 3);
        Assert.Equal(new[] { 7, 8, 9 }, new[] { (int)copy[0], (int)copy[1], (int)copy[2] });
        // Backward: 2 pointers placed just below items + 3, overlapping their source.
        Assert.True(Module1.MoveBackwardPointers(items, items + 2, items + 3, default, default, default) == items + 1);
        // The move copies last first: items[2] = 8, then items[1] = 7, turning {7,8,9} into
        // {7,7,8}. It returns items + 1, the lowest destination.
        Assert.Equal(new[] { 7, 7, 8 }, new[] { (int)items[0], (int)items[1], (int)items[2] });
        LayoutBlock* one = P(1);
        Module1.FillPointerRange(items, items + 2, &one);
        Assert.Equal(new[] { 1, 1, 8 }, new[] { (int)items[0], (int)items[1], (int)items[2] });
        Module1.DestroyVectorRange(v, items, items + 3);
        Module1.DestroyVector((VectorHolder*)v);
        // The aux word, begin, end and capacity end are all zeroed.
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Word(v, 0), Word(v, 12), Word(v, 16), Word(v, 20) });
    }

    [Fact]
    public void ReserveRules()
    {
        var v = Container<PointerVector>(24);
        // Reserving 0 returns false and allocates nothing.
        Assert.False(Module1.ReserveVector(v, 0));
        Assert.Equal(0u, Module1.GetVectorCapacity(v));
        // 1073741824 is one past the maximum size. The length error surfaces as an SEHException,
        // and begin stays 0.
        var error = Assert.Throws<SEHException>(() => Module1.ReserveVector(v, 1073741824));
        Assert.Equal("vector<T> too long", error.Message);
        Assert.Equal(0, Word(v, 12));

        var list = Container<ElementVector>(24);
        Assert.True(Module1.ReserveList(list, 3));
        // 3 strings × 28 bytes = 84.
        Assert.Equal(84, Word(list, 20) - Word(list, 12));
        // 4294967295 / 28 = 153391689, remainder 3.
        Assert.Equal(153391689u, Module1.GetListMaxSize(list));
        Assert.Throws<SEHException>(() => Module1.ReserveList(list, 153391690));
        Assert.Equal(0, Word(list, 12));

        var strings = Container<StringVector>(24);
        // Same limit as the pointer vector, because elements are 4-byte pointers.
        Assert.Equal(1073741823u, Module1.GetStringVectorMaxSize(strings));
    }

    [Fact]
    public void StringVector()
    {
        var v = Container<ElementVector>(24);
        Assert.True(Module1.ReserveList(v, 4));
        LayoutBlock* first = (LayoutBlock*)Word(v, 12);
        LayoutBlock* x = String("x");
        *(int*)((byte*)v + 16) = (int)Module1.UninitializedFillList(v, first, 2, x);
        Assert.Equal(4u, Module1.GetListCapacity(v));
        Assert.Equal(2u, Module1.GetListSize(v));
        Assert.Equal(4294967295u / 28, Module1.GetListMaxSize(v));
        Assert.Equal("x", Read(Module1.GetListElementAt(v, 1)));
        Module1.AssignElement(Module1.GetListElementAt(v, 1), String("y"));

        ListCursor begin, end;
        ListEndCursor constBegin, constEnd;
        Module1.GetListBegin(v, &begin);
        Module1.GetListEndIterator(v, &end);
        Module1.GetListConstBegin(v, &constBegin);
        Module1.GetListEnd(v, &constEnd);
        Assert.Equal(2, Module1.GetListIteratorDistance(&end, &begin));
        Assert.True(Module1.IsListIteratorNotEqual(&begin, &end));
        Assert.Equal("x", Read(Module1.GetConstListValue(&constBegin)));
        Module1.AdvanceListIteratorCheck(&begin);
        Assert.Equal("y", Read(Module1.GetCheckedListValue(&begin)));
        Module1.OffsetListEndIterator(&constBegin, 2);
        Assert.Equal(Word(&constEnd, 4), Word(&constBegin, 4));
        // Begin was advanced above. Resetting it makes the copy cover both elements.
        Module1.GetListBegin(v, &begin);

        // Copies into raw storage, from cursors and from element pointers.
        var other = Container<ElementVector>(24);
        Module1.ReserveList(other, 4);
        LayoutBlock* to = (LayoutBlock*)Word(other, 12);
        LayoutBlock* past = Module1.InsertListRange(other, begin, end, to);
        // Two elements × 28 bytes = 56.
        Assert.True(past == (LayoutBlock*)((byte*)to + 56));
        // Appends a copy of element 0, giving x, y, x.
        past = Module1.CopyListRange(other, first, (LayoutBlock*)((byte*)first + 28), past);
        *(int*)((byte*)other + 16) = (int)past;
        Assert.Equal(new[] { "x", "y", "x" }, new[] { Read(to), Read((LayoutBlock*)((byte*)to + 28)), Read((LayoutBlock*)((byte*)to + 56)) });

        // Fill assigns; the backward swap shifts toward higher addresses.
        Module1.FillNonscalarRange(to, (LayoutBlock*)((byte*)to + 28), String("z"));
        // After the fill the block is {z,y,x}. Swapping backward toward past gives to+56 = y, then
        // to+28 = z and to[0] = x. The call returns to + 28.
        Assert.True(Module1.SwapRangeBackward(to, (LayoutBlock*)((byte*)to + 56), past, default, default, default) == (LayoutBlock*)((byte*)to + 28));
        Assert.Equal(new[] { "x", "z", "y" }, new[] { Read(to), Read((LayoutBlock*)((byte*)to + 28)), Read((LayoutBlock*)((byte*)to + 56)) });

        Module1.ClearList(other);
        // ClearList frees the storage, so capacity falls to 0.
        Assert.Equal(0u, Module1.GetListCapacity(other));
        Module1.DestroyDeque((DequeHolder*)v);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Word(v, 0), Word(v, 12), Word(v, 16) });
    }

    [Fact]
    public void CStringVector()
    {
        var v = Container<StringVector>(24);
        // This allocation leaves begin and capacity end unset, so the test writes them at offsets
        // 12 and 20.
        sbyte** first = Module1.AllocateStringNodes(null, 4);
        *(int*)((byte*)v + 12) = (int)first;
        *(int*)((byte*)v + 20) = (int)(first + 4);
        sbyte* a = Text("a");
        *(int*)((byte*)v + 16) = (int)Module1.UninitializedFillStrings(v, first, 3, &a);
        Assert.Equal(4u, Module1.GetStringVectorCapacity(v));
        Assert.Equal(3u, Module1.GetStringVectorSize(v));

        StringVectorIterator atStart, atEnd;
        Module1.GetStringVectorBegin(v, &atStart);
        Module1.GetStringVectorEnd(v, &atEnd);
        Assert.Equal(3, Module1.GetStringIteratorDistance((StringCursor*)&atEnd, (StringCursor*)&atStart));
        Module1.OffsetStringIterator(&atStart, 3);
        Assert.Equal(Word(&atEnd, 4), Word(&atStart, 4));

        first[1] = Text("b");
        first[2] = Text("c");
        sbyte** copy = (sbyte**)Alloc(12);
        Assert.True(Module1.CopyStringRange(v, first, first + 3, copy) == copy + 3);
        Assert.Equal("abc", new string(copy[0]) + new string(copy[1]) + new string(copy[2]));
        Assert.True(Module1.MoveStringsBackward(first, first + 2, first + 3, default, default, default) == first + 1);
        // As with the pointers: {a,b,c} becomes {a,a,b}.
        Assert.Equal("aab", new string(first[0]) + new string(first[1]) + new string(first[2]));
        Module1.FillStringPointerRange(first, first + 2, &a);
        Assert.True(first[1] == a);
        Module1.DestroyStringRange(v, first, first + 3);
        // The block is freed with the same count of 4 it was allocated with.
        Module1.FreeStringNode(null, first, 4);
    }

    [Fact]
    public void CharacterRanges()
    {
        LayoutBlock* text = String("abc");
        sbyte* data = Module1.GetElementData(text);
        var range = (boost.CharRange*)Alloc(16);
        Module1.ConstructConstRange(range, text, default);
        Assert.Equal((int)text, Word(range, 0));
        Assert.Equal((int)data, Word(range, 4));
        // data + 3 is one past the c in "abc".
        Assert.Equal((int)data + 3, Word(range, 12));

        var other = (boost.CharRange*)Alloc(16);
        Module1.ConstructCharRange(other, text, 0);
        RangeCursor begin, end, otherEnd;
        Module1.ConstructRangeBeginIterator(&begin, range);
        Module1.ConstructRangeEndIterator(&end, range);
        Module1.ConstructRangeEndIterator(&otherEnd, other);
        Assert.True(Module1.IsIteratorNotEqual(&begin, &end));
        // Two ranges over the same string share an end position.
        Assert.True(Module1.AreRangeIteratorsEqual(&end, &otherEnd));
        int count = 0;
        // Bumping the cursor's pointer word steps one char, so three steps reach end.
        for (; Module1.IsIteratorNotEqual(&begin, &end); *(int*)((byte*)&begin + 4) += 1) count++;
        Assert.Equal(3, count);
    }
}
