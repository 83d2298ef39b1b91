// The types Module1.cs names, as structs of the 32-bit (x86) layouts the code reads at raw offsets.
using System.Runtime.InteropServices;

/// <summary>
/// Each element is 28 bytes. AllocateElementArray multiplies the count by 28, and the copy and fill
/// loops step 28 bytes. ConstructElementCopy builds a std::string in this space.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct LayoutBlock { }
/// <summary>
/// The version parts are ints at offsets 28, 32 and 36, so the size must be at least 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Version { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DTime { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Logger { }
/// <summary>
/// clock_gettime writes whole seconds at offset 0 and microseconds at offset 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct timeval { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ManagedHandle { }

/// <summary>
/// In the 24-byte vectors, the aux object pointer is at 0 and the allocator at 4. Begin, end and
/// capacity end are at 12, 16 and 20. TidyVectorGuard and the tests read those offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct PointerVector { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ElementVector { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StringVector { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct VectorHolder { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct TidyGuard { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DequeHolder { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DequeCursor { }
/// <summary>
/// These four have no fixed size. Only their addresses inside containers are passed, never their
/// contents.
/// </summary>
internal struct AuxAllocator { }
internal struct ValueBlock { }
internal struct HandleBlock { }
internal struct StringAllocator { }

/// <summary>
/// An 8-byte cursor keeps its element pointer in its second word. The tests compare
/// Word(&amp;cursor, 4).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VectorIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct VectorCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CheckedVectorCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OrphanCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ListCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ListEndCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UncheckedCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CheckedCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringVectorIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CheckedStringCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OrphanStringCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RangeCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CheckedTreeCursor { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OrphanTreeCursor { }

/// <summary>
/// The map keeps its node allocator at offset 12 and its head node pointer at 24.
/// DestroyTreeContainer frees the head and then zeroes that word.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct TreeContainer
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct const_iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct TreeNodeOwner
{
    /// <summary>
    /// AllocateTreeNodeArray allocates 72 bytes per node.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)] internal struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct MapHolder { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct MapBase { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct MapLock { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ContainerBase { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ContainerProxy { }
/// <summary>
/// Two 28-byte std::string values: the key at 0 and the mapped value at 28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct TreeValue { }
internal struct KeyComparer { }
internal struct NodeAllocator { }
internal struct NodePointerAllocator { }
internal struct StateBlock { }

internal struct InputStream { }
internal struct OutputStream
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sentry { }
}
internal struct StreamBuffer { }
internal struct StreamWriter { }
internal struct TextBuffer { }
internal struct CharTypeFacet { }
internal struct CtypeFacet { }
internal struct CodecvtFacet { }
internal struct CollateFacet { }

/// <summary>
/// The code reads these 8 bytes as one long. For _FILETIME that long is a count of 100-nanosecond
/// ticks, which clock_gettime divides by 10 to get microseconds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _LARGE_INTEGER { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _FILETIME { }
/// <summary>
/// clock_gettime writes the year at offset 0, the month at 2 and the day at 6, leaving the rest
/// zero.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _SYSTEMTIME { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _EXCEPTION_POINTERS { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _iobuf { }
/// <summary>
/// The C runtime's stat layout: st_dev 0, st_ino 4, st_mode 6, st_nlink 8, st_uid 10, st_gid 12,
/// st_rdev 16, st_size 20, then st_atime, st_mtime and st_ctime as 8-byte times at 24, 32 and 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct _stat64i32 { }
/// <summary>
/// Same 48-byte size as _stat64i32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct stat { }

/// <summary>
/// InitializeDefaultDomain moves the state from __uninitialized to __initialized only once. It then
/// sets isNativeStarted.
/// </summary>
internal enum __enative_startup_state { __uninitialized, __initialized }

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct id { }
        /// <summary>
        /// DestroyFacetNodeValue reads the facet pointer at offset 4 of a _Fac_node.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct facet { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bad_cast { }
    internal struct ios_base { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Fac_node { }
    /// <summary>
    /// The first word holds the container, which GetIteratorContainer follows from an iterator's
    /// first word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Aux_cont { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Iterator_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Iterator_base_secure { }
    internal struct forward_iterator_tag { }
    internal struct random_access_iterator_tag { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct _Range_checked_iterator_tag { }
    internal struct _Swap_move_tag { }
    internal struct _Undefined_move_tag { }
    internal struct _Unchanged_checked_iterator_base_type_tag { }
    internal struct _Different_checked_iterator_base_type_tag { }
}

namespace cynoto
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct stringHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct @string { }
}

namespace boost
{
    /// <summary>
    /// The begin cursor fills bytes 0 to 7 and the end cursor bytes 8 to 15, as AssignRangeBegin
    /// and AssignRangeEnd copy. Over "abc" the test finds the data pointer at 4 and data + 3 at 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CharRange { }
    namespace algorithm
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct is_iequal { }
    }
    namespace iterator_range_detail
    {
        internal struct const_range_tag { }
    }
}

namespace CrtImplementationDetails
{
    /// <summary>
    /// InitializeModule passes this block as a ManagedHandle to SetHandleTarget.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct LanguageSupport { }
    internal class ThisModule { }
    internal class Progress
    {
        internal enum State { Uninitialized }
    }
}
