using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

internal partial class Module1
{
    /// <summary>
    /// An extern with MethodImplOptions.Unmanaged and no DllImport, so the runtime binds it to
    /// native code inside this module rather than to a library export. _getFiberPtrId and
    /// __security_init_cookie follow the same pattern.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static uint _mainCRTStartup();

    /// <summary>
    /// Calls the C runtime's atol on the text at p0. It skips leading whitespace, reads an optional
    /// sign and decimal digits, and returns 0 when no digits are found. The signed result comes
    /// back as a uint, so the text "-1" arrives as 4294967295.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "atol", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static uint GetEnvironmentValue(sbyte* p0);

    /// <summary>
    /// Cdecl binding to the std_iterator_equal entry. The native result is one byte, marshaled as
    /// U1, so any nonzero byte reads as true.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_iterator_equal", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern unsafe static bool AreEqualPointers(int* p0, int* p1);

    /// <summary>
    /// Calls ___mb_cur_max_func, which returns the largest number of bytes one multibyte character
    /// can take in the current C locale. For single-byte locales that is 1.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "___mb_cur_max_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetCountOfItems();

    /// <summary>
    /// ThisCall passes p0 as the native object pointer, so p0 must point at a live ios_base. The
    /// one-byte result marshals as a bool.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_good", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern unsafe static bool IsGoodStream(ios_base* p0);

    /// <summary>
    /// Same this-pointer rule as IsGoodStream. The int holds the state bits reported by the
    /// std_ios_base_rdstate entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_rdstate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int GetStreamState(ios_base* p0);

    /// <summary>
    /// Reads the format flags through the std_ios_base_flags entry. SetStreamFlags below writes
    /// them through the matching _set entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_flags", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int GetStreamFlags(ios_base* p0);

    /// <summary>
    /// p1 is passed unchanged as the new flags value, and the int that the std_ios_base_flags_set
    /// entry returns is handed straight back.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_flags_set", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int SetStreamFlags(ios_base* p0, int p1);

    [DllImport("msvcp90", EntryPoint = "std_string_iterator_base", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* GetIteratorBase(LayoutBlock* p0);

    /// <summary>
    /// Constructs a native string in the block at p0 from the terminated text at p1. A block built
    /// here or by CopyConstructElement is later torn down through DestroyElement, which both
    /// DestroyAndFree and DestroyVersion call.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_ctor_chars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* ConstructElementFromChars(LayoutBlock* p0, sbyte* p1);

    /// <summary>
    /// Copy-constructs the block at p0 from the already constructed block at p1.
    /// ConstructElementCopy, used by ConstructListElement, presumably reaches the same kind of copy
    /// for 28-byte list elements.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_ctor_copy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* CopyConstructElement(LayoutBlock* p0, LayoutBlock* p1);

    /// <summary>
    /// Destructor entry for string blocks. DestroyAndFree calls it first and frees the block's own
    /// memory afterwards, and only when bit 0 of its flag is set.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DestroyElement(LayoutBlock* p0);

    /// <summary>
    /// Assigns into a block that is already constructed. FillNonscalarRange relies on this, so
    /// every element it visits must have been constructed earlier.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_assign", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* AssignElement(LayoutBlock* p0, LayoutBlock* p1);

    /// <summary>
    /// Returns the character pointer for a block through the std_string_c_str entry. The pointer
    /// belongs to the block and is read, not freed, by callers.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_c_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* GetElementData(LayoutBlock* p0);

    /// <summary>
    /// Returns the block's length through the std_string_size entry. GetElementCount, further down,
    /// binds the separate capacity entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_size", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static uint GetElementSize(LayoutBlock* p0);

    [DllImport("msvcp90", EntryPoint = "std_string_assign_range", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* FillRange(LayoutBlock* p0, LayoutBlock* p1, uint p2, uint p3);

    /// <summary>
    /// p1 carries state bits for the std_ios_setstate entry, and p2 is a one-byte flag marshaled as
    /// U1.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_setstate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void SetLocaleFlag(InputStream* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Returns the stream buffer pointer from the std_ios_rdbuf entry, typed as TextBuffer. That is
    /// the type FindCharacter, WriteChars, ReleaseBuffer and ResetBuffer take.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_rdbuf", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static TextBuffer* GetLocaleFacets(InputStream* p0);

    /// <summary>
    /// Bound to std_ostream_flush. It returns the OutputStream pointer that entry gives back, which
    /// allows chained calls.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ostream_flush", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static OutputStream* GetSentryBase(OutputStream* p0);

    /// <summary>
    /// Bound to std_streambuf_sputc: p1 is one character, and the int result comes straight from
    /// that entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_streambuf_sputc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int FindCharacter(TextBuffer* p0, sbyte p1);

    /// <summary>
    /// Bound to the buffer's Lock entry. ResetBuffer is bound to the matching Unlock entry, so each
    /// call here is paired with one ResetBuffer call on the same buffer.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_streambuf_Lock", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void ReleaseBuffer(TextBuffer* p0);

    [DllImport("msvcp90", EntryPoint = "std_streambuf_Unlock", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void ResetBuffer(TextBuffer* p0);

    /// <summary>
    /// Bound to std_ios_tie. It returns the output stream tied to the input stream p0, typed as
    /// OutputStream.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_tie", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static OutputStream* GetStreamBuffer(InputStream* p0);

    [DllImport("msvcp90", EntryPoint = "std_ostream_Osfx", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void ReleaseSentry(OutputStream* p0);

    /// <summary>
    /// p2 is a byte count, not a terminated length, so p1 may contain zero bytes. The int result
    /// comes from the std_streambuf_sputn entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_streambuf_sputn", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int WriteChars(TextBuffer* p0, sbyte* p1, int p2);

    /// <summary>
    /// Bound to std_ios_fill, so the returned sbyte is the stream's fill character and not a peeked
    /// input character.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_fill", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte PeekCharacter(InputStream* p0);

    /// <summary>
    /// Calls malloc. It returns null when p0 bytes cannot be allocated, and the block's contents
    /// start uninitialized. RegisterFacetNode uses it for 8-byte list nodes.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* AllocateMemory(uint p0);

    /// <summary>
    /// Calls _mkdir, which returns 0 on success and -1 on failure with errno set, for example when
    /// the path already exists or a parent directory is missing. makedir turns this into a bool.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_mkdir", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int CreateDirectory(sbyte* p0);

    /// <summary>
    /// Calls exit: atexit handlers run and streams are flushed before the process ends with code
    /// p0. The call does not return.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void TerminateProcess(int p0);

    [DllImport("msvcr90", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int __CxxQueryExceptionSize();

    [DllImport("msvcr90", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Calls getenv, which returns null when the variable is not set. The returned text belongs to
    /// the runtime and must not be freed.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "getenv", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* getenv(sbyte* p0);

    /// <summary>
    /// Calls RpcStringFreeA, which frees a string produced by UuidToStringA and sets *p0 to null.
    /// It returns an RPC status, with 0 meaning success.
    /// </summary>
    [DllImport("rpcrt4", EntryPoint = "RpcStringFreeA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int RpcStringFreeA(byte** p0);

    [DllImport("msvcr90", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// A further binding to free, alongside FreeAllocation and free. This one-argument delete
    /// differs from the two-argument delete(void*, void*) defined below, whose body is empty.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void delete(void* p0);

    [DllImport("msvcr90", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void FreeAllocation(void* p0);

    /// <summary>
    /// Calls UuidCreate to fill the GUID at p0. The int result is an RPC status, where 0 means
    /// success.
    /// </summary>
    [DllImport("rpcrt4", EntryPoint = "UuidCreate", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int UuidCreate(_GUID* p0);

    [DllImport("msvcr90", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Calls UuidToStringA. On success, *p1 receives a newly allocated text form of the GUID, which
    /// must be released with RpcStringFreeA rather than free.
    /// </summary>
    [DllImport("rpcrt4", EntryPoint = "UuidToStringA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int UuidToStringA(_GUID* p0, byte** p1);

    /// <summary>
    /// Same malloc entry as AllocateMemory. strcpy(sbyte*, int, int) allocates its copies through
    /// this binding.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* malloc(uint p0);

    /// <summary>
    /// Calls _is_c_termination_complete, and the one-byte result marshals as a bool.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_is_c_termination_complete", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static bool IsInitialized();

    /// <summary>
    /// Cdecl rather than ThisCall, so p0 is an ordinary first argument to the std_string_copy_range
    /// entry and not a this pointer.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_copy_range", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* CopyRangeTo(LayoutBlock* p0, LayoutBlock* p1, LayoutBlock* p2);

    /// <summary>
    /// ThisCall binding on std_exception_assign: p0 is the target exception and p1 the source. The
    /// target pointer is returned.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "std_exception_assign", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static exception* AssignException(exception* p0, exception* p1);

    [DllImport("msvcr90", EntryPoint = "std_exception_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DestroyException(exception* p0);

    /// <summary>
    /// Returns the numeric value of a locale id, which GetFacetById takes as its p1 argument.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_locale_id_value", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static uint GetLocaleId(locale.id* p0);

    [DllImport("msvcp90", EntryPoint = "std_locale_facet_delete", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DeleteFacet(locale.facet* p0);

    /// <summary>
    /// Two overloads share the name CopyLocale. With one argument it binds std_locale_ctor; with
    /// two it binds std_locale_ctor_copy, which InitCaseInsensitiveComparer and AssignCaseComparer
    /// use.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_locale_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static locale* CopyLocale(locale* p0);

    [DllImport("msvcp90", EntryPoint = "std_locale_ctor_copy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static locale* CopyLocale(locale* p0, locale* p1);

    /// <summary>
    /// Destructor entry for a locale. DestroyCaseComparer runs it on the locale embedded at the
    /// start of the comparer.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_locale_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DestroyLocale(locale* p0);

    /// <summary>
    /// Looks up a facet of locale p0 by the id value from GetLocaleId. The pointer comes back typed
    /// as locale.facet.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_locale_Getfacet", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static locale.facet* GetFacetById(locale* p0, uint p1);

    /// <summary>
    /// Bound to std_ctype_tolower. ToLocaleChar feeds it the facet from GetCtypeFacet, and
    /// AreCharsEqualIgnoreCase compares two of its results.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ctype_tolower", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte ConvertCharacter(CharTypeFacet* p0, sbyte p1);

    /// <summary>
    /// Cdecl binding that writes a facet pointer into *p0 for locale p1 and returns a uint from the
    /// std_ctype_Getcat entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ctype_Getcat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static uint CreateCtypeFacet(locale.facet** p0, locale* p1);

    /// <summary>
    /// Bound to std_ios_base_setf, with both int arguments passed to that entry unchanged.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_setf", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int SetStreamPosition(ios_base* p0, int p1, int p2);

    /// <summary>
    /// Bound to std_ios_base_width, with p1 passed unchanged and the entry's int returned.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_width", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int GetStreamFormat(ios_base* p0, int p1);

    [DllImport("msvcp90", EntryPoint = "std_stringbuf_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DestroyStreamBuffer(StreamBuffer* p0);

    /// <summary>
    /// Bound to an allocator entry that returns a char buffer for p1 elements. The block p0 is
    /// passed as the this pointer.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_allocator_allocate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* AllocateElements(LayoutBlock* p0, uint p1);

    /// <summary>
    /// Bound to the capacity entry, not the size entry; GetElementSize is the one bound to
    /// std_string_size.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_capacity", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static uint GetElementCount(LayoutBlock* p0);

    /// <summary>
    /// The two PutValue overloads pick their entry by argument type: an int goes to
    /// std_ostream_insert_int and a double to std_ostream_insert_double. Each returns the stream
    /// pointer.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ostream_insert_int", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static OutputStream* PutValue(OutputStream* p0, int p1);

    [DllImport("msvcp90", EntryPoint = "std_ostream_insert_double", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static OutputStream* PutValue(OutputStream* p0, double p1);

    /// <summary>
    /// Bound to the std_stringbuf_ctor entry, which builds the buffer at p0 from the two int
    /// arguments.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_stringbuf_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static StreamBuffer* SeekStreamBuffer(StreamBuffer* p0, int p1, int p2);

    /// <summary>
    /// Copies the buffer's text into the block p1 through std_stringbuf_str. WriteStreamBuffer
    /// below replaces the buffer's text through the _set entry.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_stringbuf_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* ReadStreamBuffer(StreamBuffer* p0, LayoutBlock* p1);

    [DllImport("msvcp90", EntryPoint = "std_stringbuf_str_set", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void WriteStreamBuffer(StreamBuffer* p0, LayoutBlock* p1);

    [DllImport("msvcp90", EntryPoint = "std_string_data", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* GetStreamPointer(LayoutBlock* p0);

    /// <summary>
    /// Exchanges the contents of two blocks. SwapElements calls it, and SwapRangeBackward uses
    /// SwapElements on 28-byte elements.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_swap", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void SwapBlocks(LayoutBlock* p0, LayoutBlock* p1);

    /// <summary>
    /// Fills the RangeCursor p1 with a begin iterator for block p0 and returns p1.
    /// ConstructBeginIterator passes its arguments in that order.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_begin", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static RangeCursor* GetElementBegin(LayoutBlock* p0, RangeCursor* p1);

    /// <summary>
    /// End counterpart of GetElementBegin. ConstructEndIterator uses it the same way.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_end", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static RangeCursor* GetElementEnd(LayoutBlock* p0, RangeCursor* p1);

    /// <summary>
    /// Calls _CxxThrowException with StdCall. It raises a native C++ exception for the object p0
    /// described by p1, and it does not return.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// strcmp compares bytes as unsigned char until they differ or reach a terminator, and returns
    /// a negative, zero or positive int. endsWith uses it on the tail of source.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strcmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int strcmp(sbyte* p0, sbyte* p1);

    /// <summary>
    /// memset fills p2 bytes with the low byte of p1 and returns p0. strcpy(sbyte*, int, int) uses
    /// it to zero its new block.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* memset(void* p0, int p1, uint p2);

    /// <summary>
    /// strtok keeps hidden state between calls: a null p0 continues the previous text. It writes
    /// terminators into that text, so the input must be writable and is changed.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strtok", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* strtok(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Hands control to the C runtime's invalid-parameter handler. With the default handler the
    /// process ends; if an installed handler returns, the caller carries on past its check with the
    /// same values.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void _invalid_parameter_noinfo();

    /// <summary>
    /// strncpy copies at most p2 bytes and pads with zeros. When the source holds p2 or more bytes,
    /// the result has no terminator.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strncpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

    /// <summary>
    /// strlen counts bytes up to the first zero byte. countChar, TrimSpaces, endsWith and
    /// startsWith all measure their texts with it.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static uint strlen(sbyte* p0);

    /// <summary>
    /// free accepts a null p0 and then does nothing. FreeStringHolder calls it only for a nonzero
    /// owned slot.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void free(void* p0);

    /// <summary>
    /// strncmp compares at most p2 bytes and stops early at a terminator in either text. With p2 =
    /// 0 it returns 0 without reading either pointer.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strncmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int strncmp(sbyte* p0, sbyte* p1, uint p2);

    /// <summary>
    /// InitAtExitModule and FinishAtExitModule bind the std_Lockit constructor and destructor
    /// entries. _Fac_tidy_m calls them as a pair, with the same int, around its list walk.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_Lockit_ctor", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void InitAtExitModule(int p0);

    [DllImport("msvcp90", EntryPoint = "std_Lockit_dtor", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void FinishAtExitModule(int p0);

    /// <summary>
    /// Two InitException overloads exist: with p1 the call binds std_exception_ctor_what, and
    /// without it std_exception_ctor.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "std_exception_ctor_what", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static exception* InitException(exception* p0, sbyte** p1);

    [DllImport("msvcr90", EntryPoint = "std_exception_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static exception* InitException(exception* p0);

    /// <summary>
    /// Cdecl, so both pointers are ordinary arguments. It writes block p1 to stream p0 through
    /// std_ostream_insert_string and returns the stream.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ostream_insert_string", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static OutputStream* ConcatenateSentry(OutputStream* p0, LayoutBlock* p1);

    [DllImport("msvcr90", EntryPoint = "std_bad_cast_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static bad_cast* ConstructBadCast(bad_cast* p0, sbyte* p1);

    /// <summary>
    /// memmove_s copies p3 bytes from p2 to p0 even when the regions overlap. It fails with a
    /// nonzero result when p3 exceeds the destination size p1; MoveScalarRange and the backward
    /// moves pass equal sizes.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int memmove_s(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// memcpy requires non-overlapping regions. strcpy(sbyte*, int, int) copies into a block fresh
    /// from malloc.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* CopyMemory(void* p0, void* p1, uint p2);

    /// <summary>
    /// atoi parses text the same way as GetEnvironmentValue's atol but returns an int.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "atoi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int ParseInteger(sbyte* p0);

    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* _getFiberPtrId();

    /// <summary>
    /// _amsg_exit reports the runtime error message for code p0 and ends the process.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void _amsg_exit(int p0);

    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void __security_init_cookie();

    /// <summary>
    /// Sleep suspends the calling thread for p0 milliseconds.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void Sleep(uint p0);

    /// <summary>
    /// p0 is a managed string, marshaled with the default ANSI character set into a temporary
    /// native buffer that lasts only for the call.
    /// </summary>
    [DllImport("msvcm90", EntryPoint = "ReportMessage", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void ReportMessage(string p0);

    [DllImport("msvcm90", EntryPoint = "InvokeUnhandledHandler", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void InvokeUnhandledHandler();

    /// <summary>
    /// _cexit runs the C runtime's registered exit handlers and cleanup without ending the process.
    /// RunShutdown calls it only while isNativeStarted is set.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void _cexit();

    [DllImport("msvcr90", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("msvcr90", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void terminate();

    [DllImport("msvcp90", EntryPoint = "std_locale_facet_Decref", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static locale.facet* DecrementFacetReference(locale.facet* p0);

    /// <summary>
    /// abort ends the process at once, without running atexit handlers. _AtModuleExit_m calls it
    /// when registration fails.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void abort();

    /// <summary>
    /// _encode_pointer and _decode_pointer are inverses: decoding an encoded value gives back the
    /// original pointer. The exit-list pointers set by _initatexit_m and _initatexit_app_domain are
    /// stored encoded.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* _encode_pointer(void* p0);

    [DllImport("msvcr90", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* _decode_pointer(void* p0);

    /// <summary>
    /// Returns the encoded form of null. Because encoded values differ from raw pointers, an
    /// encoded empty value does not equal null.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void* _encoded_null();

    [DllImport("msvcp90", EntryPoint = "std_ostream_insert_pointer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static OutputStream* PutPointer(OutputStream* p0, void* p1);

    /// <summary>
    /// QueryPerformanceFrequency writes counts per second to p0 and returns nonzero on success.
    /// Dividing a QueryPerformanceCounter difference by it gives seconds.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "QueryPerformanceFrequency", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

    /// <summary>
    /// GetSystemTimeAsFileTime writes the current UTC time to p0 as a count of 100-nanosecond
    /// units.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "GetSystemTimeAsFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void GetSystemTimeAsFileTime(_FILETIME* p0);

    [DllImport("kernel32", EntryPoint = "QueryPerformanceCounter", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int QueryPerformanceCounter(_LARGE_INTEGER* p0);

    /// <summary>
    /// SystemTimeToFileTime converts the calendar fields at p0 to the same 100-nanosecond form at
    /// p1. It returns 0 when a field is out of range.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "SystemTimeToFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int SystemTimeToFileTime(_SYSTEMTIME* p0, _FILETIME* p1);

    [DllImport("msvcr90", EntryPoint = "std_exception_what", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* GetExceptionMessage(exception* p0);

    /// <summary>
    /// Cdecl, with both blocks passed as plain arguments. CompareKeys uses it as the tree ordering,
    /// so GetLowerBoundNode depends on it being a strict weak order.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_string_less", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern unsafe static bool IsElementLess(LayoutBlock* p0, LayoutBlock* p1);

    /// <summary>
    /// Bound to std_ios_base_fail, so a true result means that entry reported a failed stream.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_ios_base_fail", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern unsafe static bool IsStreamGood(ios_base* p0);

    [DllImport("msvcp90", EntryPoint = "std_codecvt_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DestroyCodecvt(CodecvtFacet* p0);

    [DllImport("msvcp90", EntryPoint = "std_collate_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void DestroyCollate(CollateFacet* p0);

    [DllImport("msvcp90", EntryPoint = "std_ostream_insert_streambuf", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static StreamWriter* StreamInsert(StreamWriter* p0, TextBuffer* p1);

    /// <summary>
    /// SetCodecvtState, SetCollateState and SetCtypeState bind the constructor entries of their
    /// facets. ConvertBytes, CompareStrings and ClassifyCharacter bind the matching _Init entries,
    /// and ResetCodecvt and ResetCollate bind the _Tidy entries.
    /// </summary>
    [DllImport("msvcp90", EntryPoint = "std_codecvt_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static CodecvtFacet* SetCodecvtState(CodecvtFacet* p0, int p1);

    [DllImport("msvcp90", EntryPoint = "std_codecvt_Init", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void ConvertBytes(CodecvtFacet* p0, sbyte* p1, int p2, int p3);

    [DllImport("msvcp90", EntryPoint = "std_codecvt_Tidy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void ResetCodecvt(CodecvtFacet* p0);

    [DllImport("msvcp90", EntryPoint = "std_collate_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static CollateFacet* SetCollateState(CollateFacet* p0, int p1);

    [DllImport("msvcp90", EntryPoint = "std_collate_Init", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void CompareStrings(CollateFacet* p0, sbyte* p1, int p2, int p3);

    [DllImport("msvcp90", EntryPoint = "std_collate_Tidy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static void ResetCollate(CollateFacet* p0);

    [DllImport("msvcp90", EntryPoint = "std_ctype_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static CtypeFacet* SetCtypeState(CtypeFacet* p0, int p1);

    [DllImport("msvcp90", EntryPoint = "std_ctype_Init", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static LayoutBlock* ClassifyCharacter(CtypeFacet* p0, LayoutBlock* p1);

    /// <summary>
    /// _stat64i32 fills p1 with information about path p0 and returns 0, or -1 with errno set when
    /// the path cannot be examined. GetFileStatusStat passes a stat pointer reinterpreted as this
    /// type.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "_stat64i32", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int _stat64i32(sbyte* p0, _stat64i32* p1);

    /// <summary>
    /// strcat appends p1 after p0's terminator, so p0 needs room for both texts plus one zero byte.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strcat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* strcat(sbyte* p0, sbyte* p1);

    /// <summary>
    /// fclose closes the stream and returns 0 on success. The _iobuf pointer is invalid afterwards.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int fclose(_iobuf* p0);

    /// <summary>
    /// Binds mkdir, the name without the leading underscore, with the same return convention as
    /// CreateDirectory: 0 on success and -1 on failure.
    /// </summary>
    [DllImport("msvcr90", EntryPoint = "mkdir", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int CreateDirectoryRaw(sbyte* p0);

    /// <summary>
    /// fopen returns null when the file cannot be opened, with errno set.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "fopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// remove deletes the named file. It returns 0 on success and nonzero with errno set on
    /// failure; removeFile reads errno immediately after it.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "remove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int @remove(sbyte* p0);

    /// <summary>
    /// Returns a pointer to the errno value that removeFile reads. It must be read before any other
    /// runtime call that could change errno.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "__errno_location", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static int* _errno();

    /// <summary>
    /// Binds the runtime's strcpy. The strcpy(sbyte*, int, int) and strcpy(sbyte*, int) overloads
    /// defined below allocate a new block instead of writing into one.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* strcpy(sbyte* p0, sbyte* p1);

    /// <summary>
    /// strerror returns text owned by the runtime, which a later strerror call may overwrite.
    /// removeFile hands this pointer to setLastError without copying it.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "strerror", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern unsafe static sbyte* strerror(int p0);

	/// <summary>
	/// FixedAddressValueType keeps this static at one address for the life of the domain.
	/// OnDomainUnload swaps it to 1 with Interlocked.Exchange so that only the first notification
	/// runs the cleanup; ResetExitGuard sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitGuard;

	/// <summary>
	/// Returned to Progress.State.Uninitialized by ResetFuState. fzState, geState and ghState
	/// follow the same pattern through their own reset methods.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State fuState;

	/// <summary>
	/// ResetFlagW sets this flag back to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool fwFlag;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State fzState;

	/// <summary>
	/// OnDomainUnload does nothing while this is 0. ResetDomainInitialized puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainInitialized;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State geState;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ghState;

	/// <summary>
	/// Slot count of the per-domain exit list. _initatexit_app_domain sets it to 32, which matches
	/// its 128-byte block at 4 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Encoded start of the per-domain exit list. _initatexit_app_domain sets it from the
	/// AllocHGlobal block, so it must pass through _decode_pointer before use.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __onexitbegin_app_domain;

	/// <summary>
	/// Encoded end of the filled part of the per-domain list. It starts equal to the begin pointer,
	/// which means the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __onexitend_app_domain;

	/// <summary>
	/// GCHandle value for the lock object, held as a raw pointer. EnsureLockObject clears it before
	/// storing a new lock object, and GetLockHandle returns null while it is null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Number of InitializeLock calls not yet matched by ReleaseLock. When it reaches
	/// 0, the shared object is cleared.
	/// </summary>
	[FixedAddressValueType]
	internal static int initRefCount;

    /// <summary>
    /// Getter and setter pair for the static _daemon flag. The bool crosses to native callers as
    /// one byte because of the U1 marshaling.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool isDaemon()
    {
        return _daemon;
    }
    internal static void setDaemon([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool daemon)
    {
        _daemon = daemon;
    }
    /// <summary>
    /// _mkdir returns 0 on success, so any nonzero result, such as an existing directory, gives
    /// false. errno is left as the runtime set it and is not copied into the error slot.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool makedir(sbyte* path)
    {
        if (CreateDirectory(path) != 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// Reads the byte at offset 4 of the sentry, and any nonzero value counts as valid. The offset
    /// assumes a flag byte right after a 4-byte field in the native sentry.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsSentryValid(OutputStream.sentry* a)
    {
        return *(byte*)((nint)a + 4) != 0;
    }
    /// <summary>
    /// Returns _Where unchanged and ignores the size, so the caller builds its object in memory it
    /// already owns. AssignNodePointer uses it that way with a size of 4.
    /// </summary>
    internal unsafe static void* PlacementNew(uint __unnamed000, void* _Where)
    {
        void* r = _Where;
        return r;
    }
    /// <summary>
    /// Empty body: the placement form releases nothing, and the memory stays with whoever provided
    /// it.
    /// </summary>
    internal unsafe static void delete(void* a, void* b)
    {
    }
    /// <summary>
    /// Stores the container pointer as a 32-bit int in the first word of the aux object, and
    /// GetAuxContainer reads it back from the same word.
    /// </summary>
    internal unsafe static _Aux_cont* SetAuxContainer(_Aux_cont* a, _Container_base_aux* _Pcont)
    {
        *(int*)a = (int)_Pcont;
        return a;
    }
    internal unsafe static _Container_base_aux* GetAuxContainer(_Aux_cont* a)
    {
        _Container_base_aux* r = (_Container_base_aux*)*(int*)a;
        return r;
    }
    internal unsafe static _Container_base_aux* GetContainerBase(_Container_base_aux* a)
    {
        return a;
    }
    internal unsafe static void ResetContainerBase(_Container_base_aux* a)
    {
    }
    /// <summary>
    /// Writing 0 to the first word marks the iterator unbound. IsIteratorBound reports false until
    /// BindIteratorToContainer runs.
    /// </summary>
    internal unsafe static _Iterator_base_aux* ResetIteratorBase(_Iterator_base_aux* a)
    {
        *(int*)a = 0;
        return a;
    }
    /// <summary>
    /// Copies the container's first 32-bit word, not the container's address, into the iterator's
    /// first word. Two iterators bound to the same container therefore carry equal words, which is
    /// what HaveSameContainer compares.
    /// </summary>
    internal unsafe static void BindIteratorToContainer(_Iterator_base_aux* a, _Container_base_aux* _Pcont)
    {
        *(int*)a = *(int*)_Pcont;
    }
    /// <summary>
    /// Compares only the first words. Two unbound iterators, both 0, also count as the same
    /// container, so callers pair this with IsIteratorBound.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HaveSameContainer(_Iterator_base_aux* a, _Iterator_base_aux* _Other)
    {
        int r;
        if (*(int*)a == *(int*)_Other)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// An iterator counts as bound when its first word is nonzero. That word is written by
    /// BindIteratorToContainer and cleared by ResetIteratorBase.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsIteratorBound(_Iterator_base_aux* a)
    {
        int r;
        if (*(int*)a != 0)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Same first-word comparison as HaveSameContainer, applied to the secure iterator base used by
    /// AreRangeIteratorsEqual.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HaveSameSecureContainer(_Iterator_base_secure* a, _Iterator_base_secure* _Other)
    {
        int r;
        if (*(int*)a == *(int*)_Other)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Secure counterpart of IsIteratorBound: a nonzero first word means bound.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsSecureIteratorBound(_Iterator_base_secure* a)
    {
        int r;
        if (*(int*)a != 0)
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// The facet joins the list that _Fac_tidy_m destroys at module exit.
    /// </summary>
    internal unsafe static void RegisterFacet(locale.facet* a)
    {
        RegisterFacetNode(a);
    }
    /// <summary>
    /// A holder is three 32-bit words: the owned buffer at 0, the borrowed buffer at 4, and the
    /// reference count at 8. Here c goes into the owned slot, the borrowed slot is 0 and the count
    /// starts at 1, so FreeStringHolder will later free c.
    /// </summary>
    internal unsafe static cynoto.stringHolder* InitOwnedStringHolder(cynoto.stringHolder* a, sbyte* c)
    {
        *(int*)a = (int)c;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 1;
        return a;
    }
    /// <summary>
    /// c goes into the borrowed slot and the owned slot is 0. FreeStringHolder therefore frees
    /// nothing, and c remains the caller's to release.
    /// </summary>
    internal unsafe static cynoto.stringHolder* InitBorrowedStringHolder(cynoto.stringHolder* a, sbyte* c)
    {
        *(int*)((nint)a + 4) = (int)c;
        *(int*)a = 0;
        *(int*)((nint)a + 8) = 1;
        return a;
    }
    /// <summary>
    /// Increments the count at offset 8 with no upper limit. AssignString calls it whenever it
    /// copies a non-null holder pointer.
    /// </summary>
    internal unsafe static void AddStringReference(cynoto.stringHolder* a)
    {
        *(int*)((nint)a + 8) = *(int*)((nint)a + 8) + 1;
    }
    /// <summary>
    /// Only decrements the count. Reaching 0 frees nothing here, so the caller checks
    /// GetStringReferenceCount and calls DestroyStringHolder itself.
    /// </summary>
    internal unsafe static void ReleaseStringReference(cynoto.stringHolder* a)
    {
        *(int*)((nint)a + 8) = *(int*)((nint)a + 8) - 1;
    }
    internal unsafe static int GetStringReferenceCount(cynoto.stringHolder* a)
    {
        int r = *(int*)((nint)a + 8);
        return r;
    }
    /// <summary>
    /// Frees the owned buffer when it is set and then zeroes the slot, so a second call frees
    /// nothing. The borrowed slot and the count are left unchanged.
    /// </summary>
    internal unsafe static void FreeStringHolder(cynoto.stringHolder* a)
    {
        if (*(int*)a != 0)
        {
            free((void*)*(int*)a);
        }
        *(int*)a = 0;
    }
    /// <summary>
    /// Prefers the owned buffer and falls back to the borrowed one. GetBorrowedOrOwnedData has the
    /// opposite order, so the two differ when both slots are set.
    /// </summary>
    internal unsafe static sbyte* GetOwnedOrBorrowedData(cynoto.stringHolder* a)
    {
        sbyte* r;
        if (*(int*)a != 0)
        {
            r = (sbyte*)*(int*)a;
        }
        else
        {
            r = (sbyte*)*(int*)((nint)a + 4);
        }
        return r;
    }
    /// <summary>
    /// Mirror of GetOwnedOrBorrowedData. Example: with owned slot A and borrowed slot B both set,
    /// this returns B and the other returns A; with only A set, both return A.
    /// </summary>
    internal unsafe static sbyte* GetBorrowedOrOwnedData(cynoto.stringHolder* a)
    {
        sbyte* r;
        if (*(int*)((nint)a + 4) != 0)
        {
            r = (sbyte*)*(int*)((nint)a + 4);
        }
        else
        {
            r = (sbyte*)*(int*)a;
        }
        return r;
    }
    /// <summary>
    /// Copy-constructs a locale into the start of the comparer, which holds nothing else that is
    /// used here. DestroyCaseComparer later destroys that same locale.
    /// </summary>
    internal unsafe static boost.algorithm.is_iequal* InitCaseInsensitiveComparer(boost.algorithm.is_iequal* a, locale* Loc)
    {
        CopyLocale((locale*)a, Loc);
        return a;
    }
    /// <summary>
    /// A string keeps its holder pointer at offset 4 and its length at offset 8; the word at offset
    /// 0 is not copied. The holder pointer is shared rather than duplicated, so its count goes up
    /// by one when non-null. A holder that a referenced before is overwritten, and its count is not
    /// touched.
    /// </summary>
    internal unsafe static cynoto.@string* AssignString(cynoto.@string* a, cynoto.@string* rvar)
    {
        *(int*)((nint)a + 4) = *(int*)((nint)rvar + 4);
        if (*(int*)((nint)a + 4) != 0)
        {
            AddStringReference((cynoto.stringHolder*)*(int*)((nint)a + 4));
        }
        *(int*)((nint)a + 8) = *(int*)((nint)rvar + 8);
        cynoto.@string* r = a;
        return r;
    }
    /// <summary>
    /// Frees the holder's owned buffer first. Bit 0 of b then frees the holder block itself, as in
    /// DestroyAndFree. With b = 0 only the owned buffer is released and the holder memory stays.
    /// </summary>
    internal unsafe static void* DestroyStringHolder(cynoto.stringHolder* a, uint b)
    {
        FreeStringHolder(a);
        if ((b & 1) != 0)
        {
            delete((void*)a);
        }
        void* r = (void*)a;
        return r;
    }
    /// <summary>
    /// Returns null when the string has no holder, and otherwise the owned buffer first.
    /// StringEquals passes this to strncmp, so two strings of stored length 0 compare equal without
    /// any memory being read.
    /// </summary>
    internal unsafe static sbyte* GetCharData(cynoto.@string* a)
    {
        sbyte* r;
        if (*(int*)((nint)a + 4) != 0)
        {
            r = GetOwnedOrBorrowedData((cynoto.stringHolder*)*(int*)((nint)a + 4));
        }
        else
        {
            r = null;
        }
        return r;
    }
    /// <summary>
    /// Compares the stored length, as StringEquals does: a stored length of 5 compares at most 5
    /// bytes. strncmp also stops early at a terminator in either text.
    /// </summary>
    internal unsafe static int CompareToChars(cynoto.@string* a, sbyte* s2)
    {
        int r;
        // Reads the borrowed-first buffer, whereas StringEquals goes through GetCharData, which is
        // owned-first. With both holder slots set, the two methods compare different bytes.
        sbyte* r_3 = GetBorrowedOrOwnedData((cynoto.stringHolder*)*(int*)((nint)a + 4));
        r = *(int*)((nint)a + 8);
        r = strncmp(r_3, s2, (uint)r);
        return r;
    }
    /// <summary>
    /// Returns the stored length at offset 8, not a strlen of the buffer. Bytes after an embedded
    /// zero still count.
    /// </summary>
    internal unsafe static int GetStringLength(cynoto.@string* a)
    {
        int r = *(int*)((nint)a + 8);
        return r;
    }
    /// <summary>
    /// Borrowed-first and owned-first accessors on a string. Unlike GetCharData, neither checks for
    /// a missing holder first, so the string must have one.
    /// </summary>
    internal unsafe static sbyte* GetStringBorrowedOrOwnedData(cynoto.@string* a)
    {
        sbyte* r = GetBorrowedOrOwnedData((cynoto.stringHolder*)*(int*)((nint)a + 4));
        return r;
    }
    internal unsafe static sbyte* GetStringOwnedOrBorrowedData(cynoto.@string* a)
    {
        sbyte* r = GetOwnedOrBorrowedData((cynoto.stringHolder*)*(int*)((nint)a + 4));
        return r;
    }
    /// <summary>
    /// Different stored lengths give false at once; equal lengths compare that many bytes. Example:
    /// two strings of length 3 over "abc" and "abd" reach strncmp, which returns nonzero, so the
    /// result is false. strncmp stops at a terminator, so bytes after an embedded zero are not
    /// compared.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool StringEquals(cynoto.@string* a, cynoto.@string* str)
    {
        bool r;
        if (*(int*)((nint)a + 8) != *(int*)((nint)str + 8))
        {
            r = false;
        }
        else if (strncmp(GetCharData(a), GetCharData(str), (uint)(*(int*)((nint)a + 8))) == 0)
        {
            r = true;
        }
        else
        {
            r = false;
        }
        return r;
    }
    /// <summary>
    /// Exact negation of StringEquals, worked through the same two tests: differing lengths give
    /// true, and otherwise the strncmp result decides.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool StringNotEquals(cynoto.@string* a, cynoto.@string* str)
    {
        bool r;
        if (*(int*)((nint)a + 8) != *(int*)((nint)str + 8))
        {
            r = true;
        }
        else if (strncmp(GetCharData(a), GetCharData(str), (uint)(*(int*)((nint)a + 8))) == 0)
        {
            r = false;
        }
        else
        {
            r = true;
        }
        return r;
    }
    /// <summary>
    /// Allocates len + 1 zeroed bytes and copies len bytes from str + offset, so the result is
    /// terminated even when the source is not. Example: "hello world", offset 6 and len 5 give
    /// "world" in a 6-byte block. memcpy reads exactly len bytes regardless of terminators, so the
    /// source must hold offset + len bytes, and the caller frees the result.
    /// </summary>
    internal unsafe static sbyte* strcpy(sbyte* str, int offset, int len)
    {
        sbyte* r = (sbyte*)malloc((uint)(len + 1));
        memset((void*)r, 0, (uint)(len + 1));
        CopyMemory((void*)r, (void*)((nint)str + offset), (uint)len);
        return r;
    }
    /// <summary>
    /// Copies the first len bytes of str into a new terminated block by calling the three-argument
    /// overload with offset 0.
    /// </summary>
    internal unsafe static sbyte* strcpy(sbyte* str, int len)
    {
        sbyte* r = strcpy(str, 0, len);
        return r;
    }
    /// <summary>
    /// Compares the last strlen(check) bytes of source with check. Example: source "report.txt" (10
    /// bytes) and check ".txt" (4 bytes) compare from offset 6, which matches, so the result is
    /// true. An empty check compares the terminator with "", which is also true.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool endsWith(sbyte* source, sbyte* check)
    {
        bool r;
        if (strlen(source) < strlen(check))
        {
            r = false;
        }
        else
        {
            sbyte* newSource = (sbyte*)((nint)source + (int)strlen(source) - (int)strlen(check));
            if (strcmp(newSource, check) == 0)
            {
                r = true;
            }
            else
            {
                r = false;
            }
        }
        return r;
    }
    /// <summary>
    /// strncmp over strlen(check) bytes tests the prefix. A check longer than source returns false
    /// before comparing, and an empty check gives n = 0 and so true.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool startsWith(sbyte* source, sbyte* check)
    {
        bool r;
        if (strlen(source) < strlen(check))
        {
            r = false;
        }
        else
        {
            int r_2 = strncmp(source, check, strlen(check));
            int r_3;
            if (r_2 == 0)
            {
                r_3 = 1;
            }
            else
            {
                r_3 = 0;
            }
            r = r_3 != 0;
        }
        return r;
    }
    /// <summary>
    /// Same result as endsWith for every input, since it only forwards both pointers.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TextEndsWith(sbyte* text, sbyte* end)
    {
        bool r = endsWith(text, end);
        return r;
    }
    /// <summary>
    /// Counts bytes equal to c before the terminator, so c = 0 always counts 0. The loop condition
    /// calls strlen again on every pass, so the cost grows with the square of the length.
    /// </summary>
    internal unsafe static int countChar(sbyte* s, sbyte c)
    {
        uint i;
        int count = 0;
        for (i = 0; i < strlen(s); i = i + 1)
        {
            if (*(sbyte*)((nint)s + (int)i) == c)
            {
                count = count + 1;
            }
        }
        return count;
    }
    /// <summary>
    /// Removes leading and trailing bytes equal to 32 (space) only; tabs and other whitespace stay.
    /// len is measured from str's start. Example: "  ab  " with len 6 skips 2, copies 4 bytes "ab
    /// " to a new block, then zeroes positions 3 and 2, giving "ab". An all-space input of length 3
    /// copies 0 bytes and returns an empty block, which the caller frees.
    /// </summary>
    internal unsafe static sbyte* TrimSpaces(sbyte* str, int len)
    {
        int i = 0;
        while (*(sbyte*)((nint)str + i) == 32)
        {
            i = i + 1;
        }
        sbyte* newStr = strcpy((sbyte*)((nint)str + i), len - i);
        i = (int)strlen(newStr) - 1;
        while (i >= 0 && *(sbyte*)((nint)newStr + i) == 32)
        {
            *(sbyte*)((nint)newStr + i) = 0;
            i = i - 1;
        }
        sbyte* r = newStr;
        return r;
    }
    internal unsafe static void DestroyVector(VectorHolder* a)
    {
        TidyVectorGuard((TidyGuard*)a);
    }
    internal unsafe static void DestroyDeque(DequeHolder* a)
    {
        DestroyDequeCursor((DequeCursor*)a);
    }
    /// <summary>
    /// Storage end at offset 20 minus begin at offset 12, shifted right by 2 for 4-byte pointer
    /// elements. Example: begin 0x1000 and storage end 0x1028 give 40 &gt;&gt; 2 = 10. A null begin
    /// means no storage and returns 0.
    /// </summary>
    internal unsafe static uint GetVectorCapacity(PointerVector* a)
    {
        int r;
        if (*(int*)((nint)a + 12) == 0)
        {
            r = 0;
        }
        else
        {
            r = *(int*)((nint)a + 20) - *(int*)((nint)a + 12) >> 2;
        }
        return (uint)r;
    }
    /// <summary>
    /// Builds a checked iterator at the used end (offset 16). InitVectorIterator accepts it because
    /// its bounds test includes the used end.
    /// </summary>
    internal unsafe static VectorIterator* GetVectorEnd(PointerVector* a, VectorIterator* b)
    {
        ConstructVectorIterator(b, (LayoutBlock**)*(int*)((nint)a + 16), (_Container_base_aux*)a);
        VectorIterator* r = b;
        return r;
    }
    /// <summary>
    /// Used end minus begin, shifted right by 2. When the vector is empty or cleared, both words
    /// are 0, so the result is 0 without a special case.
    /// </summary>
    internal unsafe static uint GetVectorSize(PointerVector* a)
    {
        uint r = (uint)(*(int*)((nint)a + 16) - *(int*)((nint)a + 12) >> 2);
        return r;
    }
    /// <summary>
    /// All three pointers are reset before anything else. A capacity of 0 therefore leaves an empty
    /// vector and returns false. A capacity above the maximum throws before allocating, with the
    /// pointers still zero. On success the start is at offset 12, the used end at 16 (equal to the
    /// start), and the storage end at 20, capacity × 4 bytes past the start.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReserveVector(PointerVector* a, uint _Capacity)
    {
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        bool r;
        if (_Capacity == 0)
        {
            r = false;
        }
        else
        {
            if (GetVectorMaxSize(a) < _Capacity)
            {
                ThrowVectorLengthError();
            }
            else
            {
                *(int*)((nint)a + 12) = (int)AllocateVectorStorage((ValueBlock*)((nint)a + 8), _Capacity);
                *(int*)((nint)a + 16) = *(int*)((nint)a + 12);
                *(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 4;
            }
            r = true;
        }
        return r;
    }
    /// <summary>
    /// Writes _Count copies of the pointer value *_Val starting at _Ptr, then returns the slot just
    /// past them. Example: _Count 3 returns _Ptr + 12 bytes.
    /// </summary>
    internal unsafe static LayoutBlock** UninitializedFillVector(PointerVector* a, LayoutBlock** _Ptr, uint _Count, LayoutBlock** _Val)
    {
        FillScalarRange(_Ptr, _Count, _Val, (ValueBlock*)((nint)a + 8), default(_Scalar_ptr_iterator_tag), default(_Range_checked_iterator_tag));
        LayoutBlock** r = (LayoutBlock**)((nint)_Ptr + (int)(_Count * 4u));
        return r;
    }
    /// <summary>
    /// The allocator at offset 8 holds no state of its own, so access returns the same pointer and
    /// assignment leaves a unchanged.
    /// </summary>
    internal unsafe static ValueBlock* GetAllocator(ValueBlock* a)
    {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ValueBlock* AssignAllocator(ValueBlock* a, ValueBlock* b)
    {
        return a;
    }
    /// <summary>
    /// List elements are 28 bytes, so the byte span is divided rather than shifted. Example: begin
    /// 0x1000 and storage end 0x10A8 span 168 bytes, which gives 6. A null begin returns 0.
    /// </summary>
    internal unsafe static uint GetListCapacity(ElementVector* a)
    {
        int r;
        if (*(int*)((nint)a + 12) == 0)
        {
            r = 0;
        }
        else
        {
            r = (*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 28;
        }
        return (uint)r;
    }
    /// <summary>
    /// Wraps the begin pointer (offset 12) in a bound, range-checked list cursor placed in b.
    /// </summary>
    internal unsafe static ListCursor* GetListBegin(ElementVector* a, ListCursor* b)
    {
        ConstructListIterator(b, (LayoutBlock*)*(int*)((nint)a + 12), (_Container_base_aux*)a);
        ListCursor* r = b;
        return r;
    }
    /// <summary>
    /// Const-cursor counterpart of GetListEndIterator: both wrap the used end at offset 16 and
    /// differ only in the cursor type.
    /// </summary>
    internal unsafe static ListEndCursor* GetListEnd(ElementVector* a, ListEndCursor* b)
    {
        ConstructListEndIterator(b, (LayoutBlock*)*(int*)((nint)a + 16), (_Container_base_aux*)a);
        ListEndCursor* r = b;
        return r;
    }
    internal unsafe static ListCursor* GetListEndIterator(ElementVector* a, ListCursor* b)
    {
        ConstructListIterator(b, (LayoutBlock*)*(int*)((nint)a + 16), (_Container_base_aux*)a);
        ListCursor* r = b;
        return r;
    }
    /// <summary>
    /// Used end minus begin divided by 28. Example: 84 bytes in use means 3 elements.
    /// </summary>
    internal unsafe static uint GetListSize(ElementVector* a)
    {
        uint r = (uint)((*(int*)((nint)a + 16) - *(int*)((nint)a + 12)) / 28);
        return r;
    }
    /// <summary>
    /// Same steps as ReserveVector but with 28-byte elements. The pointers are zeroed first,
    /// capacity 0 returns false, and on success the storage end is begin + capacity × 28 while the
    /// used end equals begin.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReserveList(ElementVector* a, uint _Capacity)
    {
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        bool r;
        if (_Capacity == 0)
        {
            r = false;
        }
        else
        {
            if (GetListMaxSize(a) < _Capacity)
            {
                ThrowListLengthError();
            }
            else
            {
                *(int*)((nint)a + 12) = (int)AllocateListStorage((HandleBlock*)((nint)a + 8), _Capacity);
                *(int*)((nint)a + 16) = *(int*)((nint)a + 12);
                *(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 28;
            }
            r = true;
        }
        return r;
    }
    /// <summary>
    /// Destroys every element in [begin, used end) before freeing the block, so element destructors
    /// never touch freed memory. The capacity passed to FreeListNode is ignored there. All three
    /// pointers end at 0, and a list with null begin skips straight to that.
    /// </summary>
    internal unsafe static void ClearList(ElementVector* a)
    {
        if (*(int*)((nint)a + 12) != 0)
        {
            DestroyListRange(a, (LayoutBlock*)*(int*)((nint)a + 12), (LayoutBlock*)*(int*)((nint)a + 16));
            FreeListNode((HandleBlock*)((nint)a + 8), (LayoutBlock*)*(int*)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 28));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
    }
    /// <summary>
    /// Copy-constructs _Count elements from _Val into raw memory at _Ptr and returns _Ptr + _Count
    /// × 28. Example: _Count 2 returns _Ptr + 56 bytes.
    /// </summary>
    internal unsafe static LayoutBlock* UninitializedFillList(ElementVector* a, LayoutBlock* _Ptr, uint _Count, LayoutBlock* _Val)
    {
        UninitializedFillElements(_Ptr, _Count, _Val, (HandleBlock*)((nint)a + 8));
        LayoutBlock* r = (LayoutBlock*)((nint)_Ptr + (int)(_Count * 28u));
        return r;
    }
    internal unsafe static HandleBlock* GetListAllocator(HandleBlock* a)
    {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static HandleBlock* AssignListAllocator(HandleBlock* a, HandleBlock* b)
    {
        return a;
    }
    /// <summary>
    /// Wraps the begin pointer in a checked vector iterator bound to this vector.
    /// </summary>
    internal unsafe static VectorIterator* GetVectorBegin(PointerVector* a, VectorIterator* b)
    {
        ConstructVectorIterator(b, (LayoutBlock**)*(int*)((nint)a + 12), (_Container_base_aux*)a);
        VectorIterator* r = b;
        return r;
    }
    /// <summary>
    /// The limit comes from the allocator at offset 8. ReserveVector compares against it before
    /// allocating.
    /// </summary>
    internal unsafe static uint GetVectorMaxSize(PointerVector* a)
    {
        uint r = GetValueBlockMaxSize((ValueBlock*)((nint)a + 8));
        return r;
    }
    /// <summary>
    /// The null second argument is passed unchanged to AllocatePointerArray. _Count is a number of
    /// 4-byte slots, not bytes.
    /// </summary>
    internal unsafe static LayoutBlock** AllocateVectorStorage(ValueBlock* a, uint _Count)
    {
        LayoutBlock** r = AllocatePointerArray(_Count, null);
        return r;
    }
    /// <summary>
    /// The count is ignored because delete binds free, which releases the whole block.
    /// FreeListNode, FreeVectorStorage, FreeTreeNode and FreeStringNode follow the same pattern.
    /// </summary>
    internal unsafe static void FreeAuxStorage(AuxAllocator* a, _Aux_cont* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Const cursor at the list's begin pointer, built with the same bounds test as the non-const
    /// form.
    /// </summary>
    internal unsafe static ListEndCursor* GetListConstBegin(ElementVector* a, ListEndCursor* b)
    {
        ConstructListEndIterator(b, (LayoutBlock*)*(int*)((nint)a + 12), (_Container_base_aux*)a);
        ListEndCursor* r = b;
        return r;
    }
    internal unsafe static uint GetListMaxSize(ElementVector* a)
    {
        uint r = GetHandleBlockMaxSize((HandleBlock*)((nint)a + 8));
        return r;
    }
    /// <summary>
    /// Runs the element destructor on each 28-byte element in place without freeing memory;
    /// ClearList frees afterwards.
    /// </summary>
    internal unsafe static void DestroyListRange(ElementVector* a, LayoutBlock* _First, LayoutBlock* _Last)
    {
        DestroyNonscalarRange(_First, _Last, (HandleBlock*)((nint)a + 8), default(_Nonscalar_ptr_iterator_tag));
    }
    internal unsafe static void FreeListNode(HandleBlock* a, LayoutBlock* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// The null second argument is passed unchanged to AllocateElementArray. _Count counts 28-byte
    /// elements.
    /// </summary>
    internal unsafe static LayoutBlock* AllocateListStorage(HandleBlock* a, uint _Count)
    {
        LayoutBlock* r = AllocateElementArray(_Count, null);
        return r;
    }
    /// <summary>
    /// Negation of AreRangeIteratorsEqual, so it inherits that method's binding checks.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsIteratorNotEqual(RangeCursor* a, RangeCursor* _Right)
    {
        int r;
        if (!AreRangeIteratorsEqual(a, _Right))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    internal unsafe static VectorIterator* ConstructVectorIterator(VectorIterator* a, LayoutBlock** _Ptr, _Container_base_aux* _Pvector)
    {
        InitVectorIterator((VectorCursor*)a, _Ptr, _Pvector);
        return a;
    }
    /// <summary>
    /// Requires a to be bound and to share its container word with _Right, then subtracts the
    /// pointers at offset 4 and shifts right by 2. Example: 0x1010 minus 0x1000 gives 16 &gt;&gt; 2
    /// = 4; reversed, -16 &gt;&gt; 2 keeps the sign and gives -4.
    /// </summary>
    internal unsafe static int GetVectorIteratorDistance(VectorCursor* a, VectorCursor* _Right)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a) || !HaveSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int r = *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 2;
        return r;
    }
    /// <summary>
    /// Clears the binding, then requires a container and a pointer inside [begin, used end], where
    /// the end is inclusive so an end cursor is valid. A null container or an out-of-range pointer
    /// goes to the invalid-parameter handler before binding and storing the pointer at offset 4.
    /// </summary>
    internal unsafe static ListCursor* ConstructListIterator(ListCursor* a, LayoutBlock* _Ptr, _Container_base_aux* _Pvector)
    {
        ResetIteratorState((UncheckedCursor*)a);
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= (uint)(*(int*)((nint)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((_Iterator_base_aux*)a, _Pvector);
        *(int*)((nint)a + 4) = (int)_Ptr;
        return a;
    }
    /// <summary>
    /// Byte difference divided by 28, with C# integer division truncating toward zero. Example: 56
    /// bytes apart gives 2, and -56 gives -2.
    /// </summary>
    internal unsafe static int GetListIteratorDistance(ListCursor* a, ListCursor* _Right)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a) || !HaveSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int r = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 28;
        return r;
    }
    internal unsafe static ListEndCursor* ConstructListEndIterator(ListEndCursor* a, LayoutBlock* _Ptr, _Container_base_aux* _Pvector)
    {
        ConstructListIterator((ListCursor*)a, _Ptr, _Pvector);
        return a;
    }
    /// <summary>
    /// Reset chain down to ResetIteratorBase: each layer only casts and forwards, so the net effect
    /// is a zero first word.
    /// </summary>
    internal unsafe static UncheckedCursor* ResetIteratorState(UncheckedCursor* a)
    {
        ResetCheckedCursor((CheckedCursor*)a);
        return a;
    }
    internal unsafe static CheckedCursor* ResetCheckedCursor(CheckedCursor* a)
    {
        ResetIteratorBase((_Iterator_base_aux*)a);
        return a;
    }
    /// <summary>
    /// Pointer elements have no destructors, so DestroyScalarRange has an empty body and nothing
    /// runs per element.
    /// </summary>
    internal unsafe static void DestroyVectorRange(PointerVector* a, LayoutBlock** _First, LayoutBlock** _Last)
    {
        DestroyScalarRange(_First, _Last, (ValueBlock*)((nint)a + 8), default(_Scalar_ptr_iterator_tag));
    }
    internal unsafe static void FreeVectorStorage(ValueBlock* a, LayoutBlock** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the fixed limit 1073741823. Since it is positive, the 0 &lt; r test always takes the
    /// first branch and the fallback of 1 is never reached. 1073741823 × 4 bytes is 4294967292,
    /// which still fits in a uint.
    /// </summary>
    internal unsafe static uint GetValueBlockMaxSize(ValueBlock* a)
    {
        uint r = 1073741823;
        uint r_3;
        if (0 < r)
        {
            r_3 = r;
        }
        else
        {
            r_3 = 1;
        }
        return r_3;
    }
    /// <summary>
    /// Passes null as the second argument to AllocateAuxArray, with _Count as the element count.
    /// </summary>
    internal unsafe static _Aux_cont* AllocateAuxStorage(AuxAllocator* a, uint _Count)
    {
        _Aux_cont* r = AllocateAuxArray(_Count, null);
        return r;
    }
    /// <summary>
    /// Fixed positive limit for 28-byte list elements, so the first branch is always taken.
    /// 153391689 × 28 bytes is 4294967292, which fits in a uint.
    /// </summary>
    internal unsafe static uint GetHandleBlockMaxSize(HandleBlock* a)
    {
        uint r = 153391689u;
        uint r_3;
        if (0 < r)
        {
            r_3 = r;
        }
        else
        {
            r_3 = 1;
        }
        return r_3;
    }
    /// <summary>
    /// When the first word is -4, the binding and same-container checks are skipped. Any other
    /// value must be bound and share its container word with _Right. The result then compares only
    /// the pointers at offset 4.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AreRangeIteratorsEqual(RangeCursor* a, RangeCursor* _Right)
    {
        if (*(int*)a != -4)
        {
            if (!IsSecureIteratorBound((_Iterator_base_secure*)a) || !HaveSameSecureContainer((_Iterator_base_secure*)a, (_Iterator_base_secure*)_Right))
            {
                _invalid_parameter_noinfo();
            }
        }
        int r;
        if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Moves the iterator by _Off elements in place and returns it. AdvanceVectorIterator does the
    /// checking.
    /// </summary>
    internal unsafe static VectorIterator* OffsetVectorIterator(VectorIterator* a, int _Off)
    {
        AdvanceVectorIterator((VectorCursor*)a, _Off);
        VectorIterator* r = a;
        return r;
    }
    /// <summary>
    /// Same steps as ConstructListIterator for vectors of pointers: the binding is cleared, the
    /// pointer must lie in [begin, used end] of a non-null container, then the iterator is bound
    /// and the pointer stored at offset 4.
    /// </summary>
    internal unsafe static VectorCursor* InitVectorIterator(VectorCursor* a, LayoutBlock** _Ptr, _Container_base_aux* _Pvector)
    {
        ResetCheckedVectorCursor((CheckedVectorCursor*)a);
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= (uint)(*(int*)((nint)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((_Iterator_base_aux*)a, _Pvector);
        *(int*)((nint)a + 4) = (int)_Ptr;
        return a;
    }
    /// <summary>
    /// Moves a const list cursor by _Off 28-byte elements through AdvanceListIterator.
    /// </summary>
    internal unsafe static ListEndCursor* OffsetListEndIterator(ListEndCursor* a, int _Off)
    {
        AdvanceListIterator((ListCursor*)a, _Off);
        ListEndCursor* r = a;
        return r;
    }
    internal unsafe static CheckedVectorCursor* ResetCheckedVectorCursor(CheckedVectorCursor* a)
    {
        ResetOrphanCursor((OrphanCursor*)a);
        return a;
    }
    internal unsafe static OrphanCursor* ResetOrphanCursor(OrphanCursor* a)
    {
        ResetIteratorBase((_Iterator_base_aux*)a);
        return a;
    }
    /// <summary>
    /// The iterator must be bound, and the new position ptr + _Off × 4 must stay within [begin,
    /// used end], tested as unsigned values. Example: at 0x1008 with _Off -3, the target 0x0FFC is
    /// below begin 0x1000, so the handler is called. The pointer is updated after the checks.
    /// </summary>
    internal unsafe static VectorCursor* AdvanceVectorIterator(VectorCursor* a, int _Off)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)a + 4) + _Off * 4) > (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 4) < (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 12)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 4;
        VectorCursor* r = a;
        return r;
    }
    /// <summary>
    /// Same checks as AdvanceVectorIterator with 28-byte steps. Example: at begin with _Off 2 on a
    /// list of 3 elements, the target is begin + 56, which lies inside [begin, begin + 84].
    /// </summary>
    internal unsafe static ListCursor* AdvanceListIterator(ListCursor* a, int _Off)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)a + 4) + _Off * 28) > (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 28) < (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 12)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 28;
        ListCursor* r = a;
        return r;
    }
    /// <summary>
    /// Copy-constructs the elements from _First up to _Last into raw memory at _Ptr and returns the
    /// end of what was written. The cursors are taken by value.
    /// </summary>
    internal unsafe static LayoutBlock* InsertListRange(ElementVector* a, ListCursor _First, ListCursor _Last, LayoutBlock* _Ptr)
    {
        LayoutBlock* r = UninitializedCopyElements(_First, _Last, _Ptr, (HandleBlock*)((nint)a + 8));
        return r;
    }
    /// <summary>
    /// Copies the pointer range [_First, _Last) forward to _Ptr through MoveVectorRange, which uses
    /// memmove_s, so overlapping ranges are handled.
    /// </summary>
    internal unsafe static LayoutBlock** CopyVectorRange(PointerVector* a, LayoutBlock** _First, LayoutBlock** _Last, LayoutBlock** _Ptr)
    {
        LayoutBlock** r = MoveVectorRange(_First, _Last, _Ptr, (ValueBlock*)((nint)a + 8), default(_Undefined_move_tag), default(_Range_checked_iterator_tag));
        return r;
    }
    internal unsafe static AuxAllocator* ConstructAuxAllocator(AuxAllocator* a, ValueBlock* b)
    {
        return a;
    }
    /// <summary>
    /// Copy-constructs 28-byte elements from a raw pointer range into raw memory at _Ptr, using the
    /// allocator at offset 8.
    /// </summary>
    internal unsafe static LayoutBlock* CopyListRange(ElementVector* a, LayoutBlock* _First, LayoutBlock* _Last, LayoutBlock* _Ptr)
    {
        LayoutBlock* r = UninitializedCopyRange(_First, _Last, _Ptr, (HandleBlock*)((nint)a + 8));
        return r;
    }
    internal unsafe static AuxAllocator* ConstructListAllocator(AuxAllocator* a, HandleBlock* b)
    {
        return a;
    }
    /// <summary>
    /// Destroys the locale at the start of the comparer, the one set up by
    /// InitCaseInsensitiveComparer.
    /// </summary>
    internal unsafe static void DestroyCaseComparer(boost.algorithm.is_iequal* a)
    {
        DestroyLocale((locale*)a);
    }
    /// <summary>
    /// Runs the two-argument CopyLocale, bound to the std_locale_ctor_copy entry, on a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.algorithm.is_iequal* AssignCaseComparer(boost.algorithm.is_iequal* a, boost.algorithm.is_iequal* b)
    {
        CopyLocale((locale*)a, (locale*)b);
        return a;
    }
    /// <summary>
    /// Returns an empty tag value whose type alone selects the scalar overloads such as
    /// FillScalarRange and MoveScalarRange.
    /// </summary>
    internal unsafe static _Scalar_ptr_iterator_tag GetScalarIteratorTag(LayoutBlock*** a, LayoutBlock*** b)
    {
        return default(_Scalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Forwards to FillCountedRange, which writes _Count copies of the pointer value in *_Val. The
    /// allocator and tag arguments only select this overload.
    /// </summary>
    internal unsafe static void FillScalarRange(LayoutBlock** _First, uint _Count, LayoutBlock** _Val, ValueBlock* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        FillCountedRange(_First, _Count, _Val, default(_Range_checked_iterator_tag));
    }
    internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarIteratorTag(LayoutBlock** a, LayoutBlock** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Reads the pointer stored at _It by way of the overload that takes an unchanged-base tag.
    /// </summary>
    internal unsafe static LayoutBlock** UncheckedIteratorBase(LayoutBlock*** _It)
    {
        LayoutBlock** r = UncheckedIteratorBase(_It, default(_Unchanged_checked_iterator_base_type_tag));
        return r;
    }
    /// <summary>
    /// Writes *_Val into every 4-byte slot from _First up to _Last. _Last must be reachable from
    /// _First in 4-byte steps, because the loop stops only on an exact match.
    /// </summary>
    internal unsafe static void FillPointerRange(LayoutBlock** _First, LayoutBlock** _Last, LayoutBlock** _Val)
    {
        while ((nint)_First != (nint)_Last)
        {
            *(int*)_First = *(int*)_Val;
            _First = (LayoutBlock**)((nint)_First + 4);
        }
    }
    /// <summary>
    /// Returns its first argument; the remaining arguments only select this overload.
    /// </summary>
    internal unsafe static random_access_iterator_tag* SelectRandomAccessTag(random_access_iterator_tag* a, LayoutBlock*** b, LayoutBlock*** c)
    {
        random_access_iterator_tag* r = a;
        return r;
    }
    internal unsafe static _Undefined_move_tag GetUndefinedMoveTag(LayoutBlock*** a)
    {
        return default(_Undefined_move_tag);
    }
    /// <summary>
    /// Runs DestroyListElement on each 28-byte element from _First up to _Last. Memory is not freed
    /// here; ClearList frees the block afterwards.
    /// </summary>
    internal unsafe static void DestroyNonscalarRange(LayoutBlock* _First, LayoutBlock* _Last, HandleBlock* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while ((nint)_First != (nint)_Last)
        {
            DestroyListElement(_Al, _First);
            _First = (LayoutBlock*)((nint)_First + 28);
        }
    }
    internal unsafe static LayoutBlock* UncheckedElementBase(LayoutBlock** _It)
    {
        LayoutBlock* r = UncheckedElementBase(_It, default(_Unchanged_checked_iterator_base_type_tag));
        return r;
    }
    /// <summary>
    /// Assigns *_Val into each 28-byte element through AssignElement. Unlike
    /// UninitializedFillElements, it needs the targets to be constructed already.
    /// </summary>
    internal unsafe static void FillNonscalarRange(LayoutBlock* _First, LayoutBlock* _Last, LayoutBlock* _Val)
    {
        while ((nint)_First != (nint)_Last)
        {
            AssignElement(_First, _Val);
            _First = (LayoutBlock*)((nint)_First + 28);
        }
    }
    internal unsafe static random_access_iterator_tag* SelectRandomTagForPointers(random_access_iterator_tag* a, LayoutBlock** b, LayoutBlock** c)
    {
        random_access_iterator_tag* r = a;
        return r;
    }
    internal unsafe static _Swap_move_tag GetSwapMoveTag(LayoutBlock** a)
    {
        return default(_Swap_move_tag);
    }
    /// <summary>
    /// Empty body: pointer elements need no destructor, so destroying a range of them does nothing.
    /// </summary>
    internal unsafe static void DestroyScalarRange(LayoutBlock** _First, LayoutBlock** _Last, ValueBlock* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }
    /// <summary>
    /// Copy-constructs one element at _Ptr from _Val. The allocator argument only selects this
    /// overload.
    /// </summary>
    internal unsafe static void ConstructListElement(HandleBlock* a, LayoutBlock* _Ptr, LayoutBlock* _Val)
    {
        ConstructElementCopy(_Ptr, _Val);
    }
    internal unsafe static void DestroyListElement(HandleBlock* a, LayoutBlock* _Ptr)
    {
        DestroyElementInPlace(_Ptr);
    }
    /// <summary>
    /// Sets a to the range's begin iterator and returns a. ConstructRangeEndIterator does the same
    /// with the end iterator.
    /// </summary>
    internal unsafe static RangeCursor* ConstructRangeBeginIterator(RangeCursor* a, boost.CharRange* r)
    {
        AssignRangeBeginIterator(a, r);
        return a;
    }
    internal unsafe static RangeCursor* ConstructRangeEndIterator(RangeCursor* a, boost.CharRange* r)
    {
        AssignRangeEndIterator(a, r);
        return a;
    }
    /// <summary>
    /// Lowers both characters through the ctype facet of the comparer's own locale and compares the
    /// results. Example: 'A' and 'a' both become 'a', giving true. Only the first byte at each
    /// pointer is read.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AreCharsEqualIgnoreCase(boost.algorithm.is_iequal* a, sbyte* Arg1, sbyte* Arg2)
    {
        int r;
        if (ToLocaleChar(*Arg1, (locale*)a) == ToLocaleChar(*Arg2, (locale*)a))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Goes through the different-base overload, which returns the raw element pointer at offset 4
    /// with no bounds checks.
    /// </summary>
    internal unsafe static LayoutBlock* GetCheckedIteratorBase(ListCursor* _It)
    {
        LayoutBlock* r = GetDifferentCheckedBase(_It, default(_Different_checked_iterator_base_type_tag));
        return r;
    }
    internal unsafe static _Nonscalar_ptr_iterator_tag GetNonscalarTagForList(ListCursor* a, LayoutBlock** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Forwards to MoveScalarRange, so the copy is a single memmove_s of the pointer bytes.
    /// </summary>
    internal unsafe static LayoutBlock** MoveVectorRange(LayoutBlock** _First, LayoutBlock** _Last, LayoutBlock** _Dest, ValueBlock* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        LayoutBlock** r = MoveScalarRange(_First, _Last, _Dest, _Al, default(_Scalar_ptr_iterator_tag), default(_Range_checked_iterator_tag));
        return r;
    }
    /// <summary>
    /// Dereferences _It once and returns the pointer value stored there as a 32-bit word.
    /// </summary>
    internal unsafe static LayoutBlock** UncheckedIteratorBase(LayoutBlock*** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        LayoutBlock** r = (LayoutBlock**)*(int*)_It;
        return r;
    }
    /// <summary>
    /// _Dest is the end of the destination and the return value is its new start. Example: 3
    /// pointers (12 bytes) with _Dest 0x2010 give r = 0x2004, and 12 bytes are copied to 0x2004.
    /// memmove_s keeps overlapping moves correct, and a count of 0 copies nothing.
    /// </summary>
    internal unsafe static LayoutBlock** MoveBackwardPointers(LayoutBlock** _First, LayoutBlock** _Last, LayoutBlock** _Dest, random_access_iterator_tag __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)((nint)_Last - (nint)_First >> 2);
        LayoutBlock** r = (LayoutBlock**)((nint)_Dest - _Count * 4);
        if (_Count > 0)
        {
            memmove_s((void*)r, (uint)(_Count * 4), (void*)_First, (uint)(_Count * 4));
        }
        return r;
    }
    /// <summary>
    /// Same single dereference as UncheckedIteratorBase, but the result is typed as a single
    /// element pointer.
    /// </summary>
    internal unsafe static LayoutBlock* UncheckedElementBase(LayoutBlock** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        LayoutBlock* r = (LayoutBlock*)*(int*)_It;
        return r;
    }
    /// <summary>
    /// Walks both ranges backward one 28-byte element at a time, swapping each source element with
    /// the one just before _Dest, and returns the final _Dest. Example: two elements move _Last and
    /// _Dest back twice, giving _Dest - 56.
    /// </summary>
    internal unsafe static LayoutBlock* SwapRangeBackward(LayoutBlock* _First, LayoutBlock* _Last, LayoutBlock* _Dest, forward_iterator_tag __unnamed003, _Swap_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        while ((nint)_First != (nint)_Last)
        {
            _Last = (LayoutBlock*)((nint)_Last - 28);
            _Dest = (LayoutBlock*)((nint)_Dest - 28);
            SwapElements(_Dest, _Last);
        }
        LayoutBlock* r = _Dest;
        return r;
    }
    /// <summary>
    /// Passes flag 0 to DestroyAndFree, so the element's destructor runs and its memory stays
    /// allocated.
    /// </summary>
    internal unsafe static void DestroyElementInPlace(LayoutBlock* _Ptr)
    {
        DestroyAndFree(_Ptr, 0u);
    }
    /// <summary>
    /// Bit 0 of b also frees the element's memory after its destructor. DestroyElementInPlace passes
    /// 0, so only the destructor runs.
    /// </summary>
    internal unsafe static void* DestroyAndFree(LayoutBlock* a, uint b)
    {
        DestroyElement(a);
        if ((b & 1) != 0)
        {
            delete((void*)a);
        }
        void* r = (void*)a;
        return r;
    }
    /// <summary>
    /// The range holds two 8-byte cursors: the begin iterator at offset 0 and the end iterator at
    /// offset 8, both taken from the block r. The int argument is ignored.
    /// </summary>
    internal unsafe static boost.CharRange* ConstructCharRange(boost.CharRange* a, LayoutBlock* r, int __unnamed001)
    {
        ConstructConstRange(a, r, default(boost.iterator_range_detail.const_range_tag));
        return a;
    }
    /// <summary>
    /// The argument order flips: AssignRangeBegin receives the range first and the target cursor
    /// second.
    /// </summary>
    internal unsafe static RangeCursor* AssignRangeBeginIterator(RangeCursor* a, boost.CharRange* c)
    {
        AssignRangeBegin(c, a);
        RangeCursor* r = a;
        return r;
    }
    internal unsafe static RangeCursor* AssignRangeEndIterator(RangeCursor* a, boost.CharRange* c)
    {
        AssignRangeEnd(c, a);
        RangeCursor* r = a;
        return r;
    }
    /// <summary>
    /// Looks up the ctype facet of _Loc on every call, then lowers _Ch through ConvertCharacter.
    /// </summary>
    internal unsafe static sbyte ToLocaleChar(sbyte _Ch, locale* _Loc)
    {
        sbyte r = ConvertCharacter(GetCtypeFacet(_Loc), _Ch);
        return r;
    }
    /// <summary>
    /// Returns the raw element pointer at offset 4 of the cursor without bounds checks.
    /// </summary>
    internal unsafe static LayoutBlock* GetDifferentCheckedBase(ListCursor* _It, _Different_checked_iterator_base_type_tag __unnamed001)
    {
        LayoutBlock* r = GetListIteratorValue(_It);
        return r;
    }
    internal unsafe static random_access_iterator_tag* SelectRandomTagForIterator(random_access_iterator_tag* a, LayoutBlock*** b)
    {
        random_access_iterator_tag* r = a;
        return r;
    }
    /// <summary>
    /// Swaps the contents of two elements through the SwapBlocks entry.
    /// </summary>
    internal unsafe static void SwapElements(LayoutBlock* _Left, LayoutBlock* _Right)
    {
        SwapBlocks(_Left, _Right);
    }
    /// <summary>
    /// Reads offset 4 without checks, unlike GetCheckedListValue, which rejects unbound cursors and
    /// the end position.
    /// </summary>
    internal unsafe static LayoutBlock* GetListIteratorValue(ListCursor* a)
    {
        LayoutBlock* r = (LayoutBlock*)*(int*)((nint)a + 4);
        return r;
    }
    /// <summary>
    /// Writes *_Val into _Count consecutive 4-byte slots. A count of 0 writes nothing.
    /// </summary>
    internal unsafe static void FillCountedRange(LayoutBlock** _First, uint _Count, LayoutBlock** _Val, _Range_checked_iterator_tag __unnamed003)
    {
        while (0u < _Count)
        {
            *(int*)_First = *(int*)_Val;
            _Count = _Count - 1;
            _First = (LayoutBlock**)((nint)_First + 4);
        }
    }
    /// <summary>
    /// Copies the pointers in [_First, _Last) forward to _Dest with memmove_s and returns _Dest +
    /// count × 4. Example: 5 pointers return _Dest + 20. With a count of 0 nothing is copied but
    /// _Dest is still returned.
    /// </summary>
    internal unsafe static LayoutBlock** MoveScalarRange(LayoutBlock** _First, LayoutBlock** _Last, LayoutBlock** _Dest, ValueBlock* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        uint _Count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        LayoutBlock** r;
        LayoutBlock** r_7 = (LayoutBlock**)((nint)_Dest + (int)(_Count * 4u));
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, _Count * 4u, (void*)_First, _Count * 4u);
        }
        r = r_7;
        return r;
    }
    /// <summary>
    /// Builds the begin cursor at offset 0 and the end cursor at offset 8 of the range, both from
    /// block r.
    /// </summary>
    internal unsafe static boost.CharRange* ConstructConstRange(boost.CharRange* a, LayoutBlock* r, boost.iterator_range_detail.const_range_tag __unnamed001)
    {
        ConstructBeginIterator((RangeCursor*)a, r);
        ConstructEndIterator((RangeCursor*)((nint)a + 8), r);
        return a;
    }
    internal unsafe static RangeCursor* ConstructStringBeginIterator(RangeCursor* a, LayoutBlock* r)
    {
        ConstructBeginIterator(a, r);
        return a;
    }
    internal unsafe static RangeCursor* ConstructStringEndIterator(RangeCursor* a, LayoutBlock* r)
    {
        ConstructEndIterator(a, r);
        return a;
    }
    /// <summary>
    /// GetElementBegin writes the iterator into a, so a is fully initialized by the entry call.
    /// </summary>
    internal unsafe static RangeCursor* ConstructBeginIterator(RangeCursor* a, LayoutBlock* c)
    {
        GetElementBegin(c, a);
        RangeCursor* r = a;
        return r;
    }
    internal unsafe static RangeCursor* ConstructEndIterator(RangeCursor* a, LayoutBlock* c)
    {
        GetElementEnd(c, a);
        RangeCursor* r = a;
        return r;
    }
    /// <summary>
    /// Treats the start of a Version as a string block and runs its destructor. The three ints at
    /// offsets 28, 32 and 36 need no cleanup.
    /// </summary>
    internal unsafe static void DestroyVersion(Version* a)
    {
        DestroyElement((LayoutBlock*)a);
    }
    /// <summary>
    /// Compares the ints at offsets 28, 32 and 36 in that order, and the first difference decides.
    /// Example: 1.4.0 against 1.3.9 has equal first fields, then 4 &gt; 3, so the result is true.
    /// 2.0.0 against 1.9.9 decides on the first field alone.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsVersionGreater(Version* a, Version* version)
    {
        bool r;
        Version* r_3 = a;
        if (*(int*)((nint)r_3 + 28) > *(int*)((nint)version + 28))
        {
            r = true;
        }
        else if (*(int*)((nint)r_3 + 28) == *(int*)((nint)version + 28))
        {
            if (*(int*)((nint)r_3 + 32) > *(int*)((nint)version + 32))
            {
                r = true;
            }
            else if (*(int*)((nint)r_3 + 28) == *(int*)((nint)version + 28) && *(int*)((nint)r_3 + 32) == *(int*)((nint)version + 32))
            {
                if (*(int*)((nint)r_3 + 36) > *(int*)((nint)version + 36))
                {
                    r = true;
                }
                else
                {
                    r = false;
                }
            }
            else
            {
                r = false;
            }
        }
        else
        {
            r = false;
        }
        return r;
    }
    /// <summary>
    /// True when the three fields match, or otherwise when IsVersionGreater holds. Example: 1.2.3
    /// against 1.2.3 is true through equality.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsVersionGreaterOrEqual(Version* a, Version* version)
    {
        bool r;
        Version* r_3 = a;
        if (IsVersionEqual(r_3, version))
        {
            r = true;
        }
        else
        {
            r = IsVersionGreater(r_3, version);
        }
        return r;
    }
    /// <summary>
    /// Mirror of IsVersionGreater using &lt;. Example: 1.2.9 against 1.3.0 decides on the second
    /// field, 2 &lt; 3, so the result is true.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsVersionLess(Version* a, Version* version)
    {
        bool r;
        Version* r_3 = a;
        if (*(int*)((nint)r_3 + 28) < *(int*)((nint)version + 28))
        {
            r = true;
        }
        else if (*(int*)((nint)r_3 + 28) == *(int*)((nint)version + 28))
        {
            if (*(int*)((nint)r_3 + 32) < *(int*)((nint)version + 32))
            {
                r = true;
            }
            else if (*(int*)((nint)r_3 + 28) == *(int*)((nint)version + 28) && *(int*)((nint)r_3 + 32) == *(int*)((nint)version + 32))
            {
                if (*(int*)((nint)r_3 + 36) < *(int*)((nint)version + 36))
                {
                    r = true;
                }
                else
                {
                    r = false;
                }
            }
            else
            {
                r = false;
            }
        }
        else
        {
            r = false;
        }
        return r;
    }
    /// <summary>
    /// True when the three fields match, or otherwise when IsVersionLess holds.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsVersionLessOrEqual(Version* a, Version* version)
    {
        bool r;
        Version* r_3 = a;
        if (IsVersionEqual(r_3, version))
        {
            r = true;
        }
        else
        {
            r = IsVersionLess(r_3, version);
        }
        return r;
    }
    /// <summary>
    /// Compares only the three ints. The string part at the start of each Version does not affect
    /// equality.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsVersionEqual(Version* a, Version* version)
    {
        Version* r_3 = a;
        int r;
        if (*(int*)((nint)r_3 + 28) == *(int*)((nint)version + 28) && *(int*)((nint)r_3 + 32) == *(int*)((nint)version + 32) && *(int*)((nint)r_3 + 36) == *(int*)((nint)version + 36))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Forwards a const cursor to the checked non-const read.
    /// </summary>
    internal unsafe static LayoutBlock* GetConstListValue(ListEndCursor* a)
    {
        LayoutBlock* r = GetCheckedListValue((ListCursor*)a);
        return r;
    }
    /// <summary>
    /// The cursor must be bound and its pointer below the used end, so dereferencing the end cursor
    /// goes to the handler. No lower bound is tested.
    /// </summary>
    internal unsafe static LayoutBlock* GetCheckedListValue(ListCursor* a)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)a + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        LayoutBlock* r = (LayoutBlock*)*(int*)((nint)a + 4);
        return r;
    }
    /// <summary>
    /// Three cases give true: a dllmain reason of uint.MaxValue, any vcclrit reason other than
    /// uint.MaxValue, or a dllmain reason that is neither 0 nor 1. Example: reasons 1 and
    /// uint.MaxValue give false.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNativeStartupPending()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }
    /// <summary>
    /// The cookie is ignored. GC.KeepAlive on a boxed int has no effect on any other object, and
    /// the method always returns 0.
    /// </summary>
    internal unsafe static int KeepManagedAlive(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }
    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true when the dll check passes without
    /// isDllInitialized, or when the vcclr check passes without isVcclrInitialized while the
    /// startup state is still uninitialized.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNativeRunning()
    {
        return IsDllInitialized() && !isDllInitialized || IsVcclrInitialized() && !isVcclrInitialized && __native_startup_state == __enative_startup_state.__uninitialized;
    }
    /// <summary>
    /// Resetting to 0 makes OnDomainUnload skip all work until domainInitialized is set again.
    /// </summary>
    internal static void ResetDomainInitialized()
    {
        domainInitialized = 0;
    }
    internal static void ResetExitGuard()
    {
        exitGuard = 0;
    }
    internal static void ResetFlagW()
    {
        fwFlag = false;
    }
    internal static void ResetGeState()
    {
        geState = CrtImplementationDetails.Progress.State.Uninitialized;
    }
    internal static void ResetFzState()
    {
        fzState = CrtImplementationDetails.Progress.State.Uninitialized;
    }
    internal static void ResetGhState()
    {
        ghState = CrtImplementationDetails.Progress.State.Uninitialized;
    }
    internal static void ResetFuState()
    {
        fuState = CrtImplementationDetails.Progress.State.Uninitialized;
    }
    /// <summary>
    /// The message is stored before the call. If InitializeDefaultDomain throws, a handler that
    /// reads GetHandleTarget, as LoadNativeModule's catch does, reports this stage's text.
    /// </summary>
    internal unsafe static void FailDefaultAppDomain(CrtImplementationDetails.LanguageSupport* a)
    {
        SetHandleTarget((ManagedHandle*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }
    /// <summary>
    /// Same staging pattern as FailDefaultAppDomain: the message is set first, then OnDomainUnload
    /// is registered. A failure during registration is reported with this text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FailUnloadRegistration(CrtImplementationDetails.LanguageSupport* a)
    {
        SetHandleTarget((ManagedHandle*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterHandler(new EventHandler(OnDomainUnload));
    }
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }
    /// <summary>
    /// Order matters: the exit callback runs first, then the dll flag is cleared. Only if native
    /// startup happened does _cexit run and the startup state return to uninitialized. The cookie
    /// is ignored and the result is always 0.
    /// </summary>
    internal unsafe static int RunShutdown(void* cookie)
    {
        _exit_callback();
        isDllInitialized = false;
        if (isNativeStarted)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            isNativeStarted = false;
        }
        isVcclrInitialized = false;
        return 0;
    }
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        // A domainInitialized of 0 skips all the work. Interlocked.Exchange lets only the first
        // notification through, even when several arrive at once.
        if (domainInitialized != 0 && System.Threading.Interlocked.Exchange(ref exitGuard, 1) == 0)
        {
            // Decrementing before the callback lets the last domain know it is last. Example: with
            // two domains loaded the count goes from 2 to 1, so this unload runs the callback but
            // skips DomainUnloadCleanup; the next one reaches 0 and runs it.
            bool t = (System.Threading.Interlocked.Decrement(ref initializedDomainCount) == 0);
            _app_exit_callback();
            if (t)
            {
                DomainUnloadCleanup();
            }
        }
    }
    /// <summary>
    /// Undoes the increment made in LoadNativeModule, using the same decrement, callback and
    /// cleanup steps as OnDomainUnload but without the exitGuard swap. Any exception from that work
    /// is chained onto innerException; a throw that is not an Exception is chained as null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void ReleaseOnFailure(CrtImplementationDetails.LanguageSupport* a, Exception innerException)
    {
        try
        {
            bool t_1 = (System.Threading.Interlocked.Decrement(ref initializedDomainCount) == 0);
            RunAppExitCallback();
            if (t_1)
            {
                DomainUnloadCleanup();
            }
        }
        catch (Exception t_2)
        {
            ChainException(innerException, t_2);
        }
        catch
        {
            ChainException(innerException, (Exception)null);
        }
    }
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void LoadNativeModule(CrtImplementationDetails.LanguageSupport* a)
    {
        // t records whether initializedDomainCount was raised, so the catch blocks undo the
        // increment only when it actually happened.
        bool t = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((ManagedHandle*)a, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Done in the finally block of an empty try inside a constrained region, so a
                // thread abort cannot land between the increment and setting t.
                System.Threading.Interlocked.Increment(ref initializedDomainCount);
                t = true;
            }
            InitializeModule(a);
        }
        catch (Exception t_6)
        {
            if (t)
            {
                ReleaseOnFailure(a, t_6);
            }
            // The reported text is whatever stage message the handle holds when InitializeModule
            // threw. Example: a failure after FailUnloadRegistration reports the
            // unload-registration message. SetHandleTarget requires that AllocateHandle ran first.
            ReportFailure(GetHandleTarget((ManagedHandle*)a), t_6);
        }
        catch
        {
            if (t)
            {
                ReleaseOnFailure(a, (Exception)null);
            }
            ReportFailure(GetHandleTarget((ManagedHandle*)a), (Exception)null);
        }
    }
    /// <summary>
    /// Allocates the GC handle behind a; the handle must be released with FreeHandle.
    /// </summary>
    internal unsafe static CrtImplementationDetails.LanguageSupport* AllocateHandle(CrtImplementationDetails.LanguageSupport* a)
    {
        AllocateGcHandle((ManagedHandle*)a);
        return a;
    }
    internal unsafe static void FreeHandle(CrtImplementationDetails.LanguageSupport* a)
    {
        FreeGcHandle((ManagedHandle*)a);
    }
    /// <summary>
    /// GCHandle.Alloc(null) creates a normal handle with no target yet, and its value is stored as
    /// a 32-bit int in the first word of a.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static ManagedHandle* AllocateGcHandle(ManagedHandle* a)
    {
        IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)a = (int)handle.ToPointer();
        return a;
    }
    /// <summary>
    /// Frees the handle and zeroes the word. A second call would convert IntPtr.Zero to a GCHandle,
    /// which throws InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandle(ManagedHandle* a)
    {
        System.Runtime.InteropServices.GCHandle t_1 = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)a);
        t_1.Free();
        *(int*)a = 0;
    }
    /// <summary>
    /// Replaces the handle's target with the string t; the handle must already be allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static ManagedHandle* SetHandleTarget(ManagedHandle* a, string t)
    {
        System.Runtime.InteropServices.GCHandle t_2 = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)a);
        t_2.Target = t;
        return a;
    }
    /// <summary>
    /// Casts the target to string, so a handle whose target is not a string throws
    /// InvalidCastException, and an empty target returns null.
    /// </summary>
    internal unsafe static string GetHandleTarget(ManagedHandle* a)
    {
        System.Runtime.InteropServices.GCHandle t_1 = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)a);
        return (string)t_1.Target;
    }
    /// <summary>
    /// A nonzero result from _atexit_m_appdomain means registration failed, and the process is
    /// ended at once with abort.
    /// </summary>
    internal unsafe static void _AtModuleExit_m(delegate*<void> pf)
    {
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }
    internal unsafe static void _Fac_tidy_m()
    {
        _Fac_node* node;
        // The same cookie value goes to both InitAtExitModule and FinishAtExitModule so the two
        // calls match.
        int cookie = 0;
        bool entered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Entering inside a finally block within a constrained region means the entered
                // flag is set whenever the enter call completes, so the outer finally knows to
                // leave.
                InitAtExitModule(cookie);
                entered = true;
            }
            while (facetListHead != null)
            {
                node = facetListHead;
                // The head is advanced before the node is destroyed, so the list stays consistent
                // if destruction fails. Flag 1 also frees each 8-byte node. Facets are destroyed
                // newest first because RegisterFacetNode pushes at the front.
                facetListHead = (_Fac_node*)*(int*)facetListHead;
                DestroyFacetNode(node, 1u);
            }
        }
        finally
        {
            if (entered)
            {
                FinishAtExitModule(cookie);
            }
        }
    }
    /// <summary>
    /// Destroys the node's value, then frees the node itself when bit 0 of b is set.
    /// </summary>
    internal unsafe static void* DestroyFacetNode(_Fac_node* a, uint b)
    {
        DestroyFacetNodeValue(a);
        if ((b & 1) != 0)
        {
            delete((void*)a);
        }
        void* r = (void*)a;
        return r;
    }
    internal unsafe static void RegisterFacetNode(locale.facet* a)
    {
        // Only the first registration into an empty list schedules _Fac_tidy_m. Once _Fac_tidy_m
        // has emptied the list, the next registration schedules it again.
        if (facetListHead == null)
        {
            _AtModuleExit_m((delegate*<void>)(&_Fac_tidy_m));
        }
        // A node is 8 bytes: the next pointer at 0 and the facet at 4. The new node becomes the
        // head, ahead of all earlier ones.
        _Fac_node* node = (_Fac_node*)AllocateMemory(8u);
        bool constructed = false;
        _Fac_node* result;
        try
        {
            if (node != null)
            {
                *(int*)node = (int)facetListHead;
                *(int*)((nint)node + 4) = (int)a;
                result = node;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            // constructed is set only after the node is filled in, so this finally frees the node
            // only when an exception interrupted that step.
            if (!constructed)
            {
                delete((void*)node);
            }
        }
        facetListHead = result;
    }
    /// <summary>
    /// Returns the boxed GCHandle for lockHandle, or null when no handle value is stored.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            return (ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }
        return null;
    }
    /// <summary>
    /// True when GetLockObject currently returns an object; TryEnterLock, TryExitLock and
    /// EnsureLockObject all test this.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
        return GetLockObject() != null;
    }
    /// <summary>
    /// When no lock object exists, a new one is stored and the count restarts at 0. The count is
    /// then raised, so the first caller sees 1 and later callers 2, 3 and so on.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void EnsureLockObject()
    {
        if (!HasLockObject())
        {
            object t_0 = new object();
            // The handle is cleared before SetLockObject so that the new object does not inherit a
            // handle from an earlier cycle.
            lockHandle = null;
            SetLockObject(t_0);
            initRefCount = 0;
        }
        initRefCount = initRefCount + 1;
    }
    /// <summary>
    /// Returns whether the monitor was actually entered. TryExitLock must be called only when
    /// this returned true, or Monitor.Exit throws for a lock the thread does not hold.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool r = false;
        if (HasLockObject())
        {
            System.Threading.Monitor.Enter(GetLockObject());
            r = true;
        }
        return r;
    }
    /// <summary>
    /// Counterpart of TryEnterLock. It exits only when a lock object exists and reports whether it
    /// did.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool r = false;
        if (HasLockObject())
        {
            System.Threading.Monitor.Exit(GetLockObject());
            r = true;
        }
        return r;
    }
    /// <summary>
    /// Raises the count and reports whether a lock object now exists. _initatexit_m and
    /// _initatexit_app_domain set up their lists only when this is true.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        EnsureLockObject();
        return HasLockObject();
    }
    /// <summary>
    /// Each call must match one InitializeLock. There is no guard below zero: an extra call
    /// makes the count negative, and the object is never cleared afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        initRefCount = initRefCount - 1;
        if (initRefCount == 0)
        {
            ClearLockObject();
        }
    }
    /// <summary>
    /// Sets up the process exit list. It returns 0 when the lock object cannot be set up and 1
    /// otherwise.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        int retval = 0;
        if (InitializeLock())
        {
            // AllocHGlobal(128) gives room for 32 entries of 4 bytes. Begin and end start equal
            // because the list is empty, and both are stored encoded. AllocHGlobal throws
            // OutOfMemoryException rather than returning null.
            System.IntPtr nativeAtExitMem = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            atExitListBegin = _encode_pointer(nativeAtExitMem.ToPointer());
            atExitListEnd = atExitListBegin;
            atExitListSize = 32;
            retval = 1;
        }
        return retval;
    }
    /// <summary>
    /// Same setup for the per-domain exit list. Unlike _initatexit_m, it returns 1 even when the
    /// lock object could not be set up.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            // Same layout as _initatexit_m, written to the per-domain fields: 128 bytes, 32 slots,
            // and encoded begin and end pointers that start equal.
            System.IntPtr nativeAtExitMem = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = _encode_pointer(nativeAtExitMem.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }
    /// <summary>
    /// Uses the module that defines ThisModule, which is the module whose metadata tokens
    /// ResolveMethodPointer resolves.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// The pointer value is treated as a metadata token, resolved to a method in this module, and
    /// returned as that method's native entry point. Only a valid method token from this module
    /// resolves.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
    }
    /// <summary>
    /// a is not read; all three flag tests read the static loggerFlags block, at byte 0 here and at
    /// bytes 1 and 2 in the next two methods.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsLoggerEnabled(Logger* a)
    {
        return *(byte*)loggerFlags != 0;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsLoggerFlagOne(Logger* a)
    {
        return *(byte*)((nint)loggerFlags + 1) != 0;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsLoggerFlagTwo(Logger* a)
    {
        return *(byte*)((nint)loggerFlags + 2) != 0;
    }
    /// <summary>
    /// Writes a timestamp into the 8 bytes at offset 8 of the logger. SetLoggerEndTime writes
    /// offset 16 with the same mode 0.
    /// </summary>
    internal unsafe static void SetLoggerStartTime(Logger* a)
    {
        int mode = 0;
        clock_gettime(mode, (timeval*)((nint)a + 8));
    }
    internal unsafe static void SetLoggerEndTime(Logger* a)
    {
        int mode = 0;
        clock_gettime(mode, (timeval*)((nint)a + 16));
    }
    /// <summary>
    /// A DTime is a single int of seconds in its first word. The constructors write it directly.
    /// </summary>
    internal unsafe static DTime* CreateTimeZero(DTime* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal unsafe static DTime* CreateTimeFromSeconds(DTime* a, int secs)
    {
        *(int*)a = secs;
        return a;
    }
    /// <summary>
    /// Example: 1 hour, 30 minutes and 15 seconds give 3600 + 1800 + 15 = 5415. Nothing is
    /// range-checked, so 90 minutes is accepted and large inputs wrap in int arithmetic.
    /// </summary>
    internal unsafe static DTime* CreateTimeFromParts(DTime* a, int hours, int minutes, int secs)
    {
        *(int*)a = hours * 3600 + minutes * 60 + secs;
        return a;
    }
    /// <summary>
    /// Copies the seconds word from time into a and returns a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static DTime* CopyTime(DTime* a, DTime* time)
    {
        *(int*)a = *(int*)time;
        return a;
    }
    internal unsafe static void ResetTime(DTime* a)
    {
        *(int*)a = 0;
    }
    internal unsafe static int GetTotalSeconds(DTime* a)
    {
        int r = *(int*)a;
        return r;
    }
    /// <summary>
    /// Integer division truncates toward zero. Example: 5415 seconds give 90 minutes, and -90
    /// seconds give -1.
    /// </summary>
    internal unsafe static int GetTotalMinutes(DTime* a)
    {
        int r;
        int r_2 = *(int*)a / 60;
        r = r_2;
        return r;
    }
    /// <summary>
    /// Whole hours only. Example: 5415 / 3600 = 1.
    /// </summary>
    internal unsafe static int GetHours(DTime* a)
    {
        int r;
        int r_2 = *(int*)a;
        int r_3 = r_2 / 3600;
        r = r_3;
        return r;
    }
    /// <summary>
    /// Removes whole hours, then divides by 60. Example: 5415 - 3600 = 1815, and 1815 / 60 = 30.
    /// </summary>
    internal unsafe static int GetMinutesPart(DTime* a)
    {
        int r = *(int*)a;
        int r_2;
        int r_6;
        int r_4 = r / 3600;
        r = r - r_4 * 3600;
        r_2 = r / 60;
        r_6 = r_2;
        return r_6;
    }
    /// <summary>
    /// Removes whole hours and whole minutes. Example: 1815 - 1800 = 15 seconds for a total of
    /// 5415.
    /// </summary>
    internal unsafe static int GetSecondsPart(DTime* a)
    {
        int r = *(int*)a;
        int r_2;
        int r_6;
        int r_4 = r / 3600;
        r = r - r_4 * 3600;
        r_2 = r / 60;
        r = r - r_2 * 60;
        r_6 = r;
        return r_6;
    }
    /// <summary>
    /// Writes all three parts in one pass. Negative totals give negative parts. Example: -3661
    /// gives hour -1, minute -1 and second -1, because each division truncates toward zero.
    /// </summary>
    internal unsafe static void SplitTime(DTime* a, int* hour, int* min, int* secs)
    {
        int _Right = *(int*)a;
        *hour = _Right / 3600;
        _Right = _Right - *hour * 3600;
        *min = _Right / 60;
        _Right = _Right - *min * 60;
        *secs = _Right;
    }
    /// <summary>
    /// AddSeconds and AddSecondsCopy have identical bodies: both add secs in place, with int wrap
    /// on overflow.
    /// </summary>
    internal unsafe static void AddSeconds(DTime* a, int secs)
    {
        *(int*)a = *(int*)a + secs;
    }
    internal unsafe static void AddSecondsCopy(DTime* a, int secs)
    {
        *(int*)a = *(int*)a + secs;
    }
    internal unsafe static void SubtractSeconds(DTime* a, int secs)
    {
        *(int*)a = *(int*)a - secs;
    }
    /// <summary>
    /// Destroys a map by way of its tree container.
    /// </summary>
    internal unsafe static void DestroyTree(MapHolder* a)
    {
        DestroyTreeContainer((TreeContainer*)a);
    }
    /// <summary>
    /// The head node pointer at offset 24 doubles as the end position, so the end iterator points
    /// at the head.
    /// </summary>
    internal unsafe static TreeContainer.iterator* GetTreeEnd(TreeContainer* a, TreeContainer.iterator* b)
    {
        InitTreeIterator(b, (TreeNodeOwner._Node*)*(int*)((nint)a + 24), a);
        TreeContainer.iterator* r = b;
        return r;
    }
    /// <summary>
    /// The position must be below GetListSize, and the element sits at begin + _Pos × 28. Example:
    /// _Pos 2 gives begin + 56.
    /// </summary>
    internal unsafe static LayoutBlock* GetListElementAt(ElementVector* a, uint _Pos)
    {
        if (_Pos >= GetListSize(a))
        {
            _invalid_parameter_noinfo();
        }
        LayoutBlock* r = (LayoutBlock*)(*(int*)((nint)a + 12) + (int)(_Pos * 28u));
        return r;
    }
    /// <summary>
    /// Negation of AreListIteratorsEqual, including its binding checks.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsListIteratorNotEqual(ListCursor* a, ListCursor* _Right)
    {
        int r;
        if (!AreListIteratorsEqual(a, _Right))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Forwards to the checked const read, which rejects the head node.
    /// </summary>
    internal unsafe static TreeValue* GetTreeIteratorValue(TreeContainer.iterator* a)
    {
        TreeValue* r = GetTreeIteratorTarget(a);
        return r;
    }
    /// <summary>
    /// Negation of AreConstTreeIteratorsEqual, with the same binding checks.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsConstIteratorNotEqual(TreeContainer.const_iterator* a, TreeContainer.const_iterator* _Right)
    {
        int r;
        if (!AreConstTreeIteratorsEqual(a, _Right))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// A chain of casts down to DestroyContainerProxy; no layer adds work of its own.
    /// </summary>
    internal unsafe static void DestroyMapBase(MapBase* a)
    {
        DestroyMapLock((MapLock*)a);
    }
    internal unsafe static void DestroyMapLock(MapLock* a)
    {
        DestroyMapInit((TreeNodeOwner*)a);
    }
    internal unsafe static void DestroyMapInit(TreeNodeOwner* a)
    {
        DestroyContainerBase((ContainerBase*)a);
    }
    internal unsafe static void DestroyContainerBase(ContainerBase* a)
    {
        DestroyContainerProxy((ContainerProxy*)a);
    }
    /// <summary>
    /// Node layout: left child at 0, parent at 4, right child at 8, value from 12, color byte at 68
    /// and the nil marker byte at 69. Only the head node has the nil marker set, as InitTreeHead
    /// does.
    /// </summary>
    internal unsafe static sbyte* GetNodeIsNil(TreeNodeOwner._Node* _Pnode)
    {
        sbyte* r = (sbyte*)((nint)_Pnode + 69);
        return r;
    }
    /// <summary>
    /// The key is the start of the node's value, because GetValueKey returns the value pointer
    /// itself.
    /// </summary>
    internal unsafe static LayoutBlock* GetNodeKey(TreeNodeOwner._Node* _Pnode)
    {
        LayoutBlock* r = GetValueKey(GetNodeValue(_Pnode));
        return r;
    }
    internal unsafe static TreeNodeOwner._Node** GetNodeLeft(TreeNodeOwner._Node* _Pnode)
    {
        TreeNodeOwner._Node** r = (TreeNodeOwner._Node**)_Pnode;
        return r;
    }
    internal unsafe static TreeNodeOwner._Node** GetNodeRight(TreeNodeOwner._Node* _Pnode)
    {
        TreeNodeOwner._Node** r = (TreeNodeOwner._Node**)((nint)_Pnode + 8);
        return r;
    }
    /// <summary>
    /// The head's left slot holds the leftmost node, so this iterator is the tree's begin position.
    /// </summary>
    internal unsafe static TreeContainer.iterator* GetTreeLeftmostIterator(TreeContainer* a, TreeContainer.iterator* b)
    {
        InitTreeIterator(b, (TreeNodeOwner._Node*)*(int*)GetTreeLeftmost(a), a);
        TreeContainer.iterator* r = b;
        return r;
    }
    internal unsafe static TreeContainer.iterator* GetTreeLowerBound(TreeContainer* a, TreeContainer.iterator* b, LayoutBlock* _Keyval)
    {
        InitTreeIterator(b, GetLowerBoundNode(a, _Keyval), a);
        TreeContainer.iterator* r = b;
        return r;
    }
    /// <summary>
    /// The head's parent slot holds the root. In an empty tree it points back at the head.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node** GetTreeRoot(TreeContainer* a)
    {
        TreeNodeOwner._Node** r = GetNodeParent((TreeNodeOwner._Node*)*(int*)((nint)a + 24));
        return r;
    }
    internal unsafe static LayoutBlock* GetValueKey(TreeValue* _Val)
    {
        LayoutBlock* r = (LayoutBlock*)_Val;
        return r;
    }
    internal unsafe static StateBlock* GetStateBlock(StateBlock* a)
    {
        return a;
    }
    /// <summary>
    /// a is not read; the ordering comes entirely from the IsElementLess entry.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CompareKeys(KeyComparer* a, LayoutBlock* _Left, LayoutBlock* _Right)
    {
        bool r = IsElementLess(_Left, _Right);
        return r;
    }
    /// <summary>
    /// The cursor must be bound and below the used end, then moves forward one 28-byte element.
    /// Example: at begin + 56 in a 3-element list it reaches begin + 84, the end.
    /// </summary>
    internal unsafe static ListCursor* AdvanceListIteratorCheck(ListCursor* a)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)a + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 28;
        ListCursor* r = a;
        return r;
    }
    /// <summary>
    /// Both cursors must share a container, and a must be bound. Equality then compares only the
    /// element pointers at offset 4.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AreListIteratorsEqual(ListCursor* a, ListCursor* _Right)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a) || !HaveSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int r;
        if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    /// <summary>
    /// Forwards to InitConstTreeIterator; the mutable and const iterators share one layout.
    /// </summary>
    internal unsafe static TreeContainer.iterator* InitTreeIterator(TreeContainer.iterator* a, TreeNodeOwner._Node* _Pnode, TreeContainer* _Plist)
    {
        InitConstTreeIterator((TreeContainer.const_iterator*)a, _Pnode, _Plist);
        return a;
    }
    internal unsafe static TreeValue* GetTreeIteratorTarget(TreeContainer.iterator* a)
    {
        TreeValue* r = GetConstTreeValue((TreeContainer.const_iterator*)a);
        return r;
    }
    /// <summary>
    /// Steps the iterator back one node in place through DecrementConstTreeIterator.
    /// </summary>
    internal unsafe static TreeContainer.iterator* RetreatTreeIterator(TreeContainer.iterator* a)
    {
        RetreatConstTreeIterator((TreeContainer.const_iterator*)a);
        TreeContainer.iterator* r = a;
        return r;
    }
    /// <summary>
    /// Same checks and offset-4 comparison as AreListIteratorsEqual, applied to tree nodes.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AreConstTreeIteratorsEqual(TreeContainer.const_iterator* a, TreeContainer.const_iterator* _Right)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a) || !HaveSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int r;
        if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
        {
            r = 1;
        }
        else
        {
            r = 0;
        }
        return r != 0;
    }
    internal unsafe static TreeNodeOwner._Node* GetTreeNode(TreeContainer.const_iterator* a)
    {
        TreeNodeOwner._Node* r = (TreeNodeOwner._Node*)*(int*)((nint)a + 4);
        return r;
    }
    internal unsafe static sbyte* GetNodeColor(TreeNodeOwner._Node* _Pnode)
    {
        sbyte* r = (sbyte*)((nint)_Pnode + 68);
        return r;
    }
    internal unsafe static TreeNodeOwner._Node** GetNodeParent(TreeNodeOwner._Node* _Pnode)
    {
        TreeNodeOwner._Node** r = (TreeNodeOwner._Node**)((nint)_Pnode + 4);
        return r;
    }
    internal unsafe static TreeValue* GetNodeValue(TreeNodeOwner._Node* _Pnode)
    {
        TreeValue* r = (TreeValue*)((nint)_Pnode + 12);
        return r;
    }
    /// <summary>
    /// The limit comes from the state block at offset 20 of the tree.
    /// </summary>
    internal unsafe static uint GetTreeCapacityLimit(TreeContainer* a)
    {
        uint r = GetTreeMaxSize((StateBlock*)((nint)a + 20));
        return r;
    }
    /// <summary>
    /// Allocates the head and marks it nil. Root, leftmost and rightmost are all set to point at
    /// the head, and the size at offset 28 is set to 0, so an empty tree is a head that refers to
    /// itself.
    /// </summary>
    internal unsafe static void InitTreeHead(TreeContainer* a)
    {
        *(int*)((nint)a + 24) = (int)AllocateTreeHead(a);
        *GetNodeIsNil((TreeNodeOwner._Node*)*(int*)((nint)a + 24)) = 1;
        *(int*)GetTreeRoot(a) = *(int*)((nint)a + 24);
        *(int*)GetTreeLeftmost(a) = *(int*)((nint)a + 24);
        *(int*)GetTreeRightmost(a) = *(int*)((nint)a + 24);
        *(int*)((nint)a + 28) = 0;
    }
    /// <summary>
    /// Starts at the root with the head as the answer. When a node's key is less than _Keyval the
    /// walk goes right; otherwise that node is remembered and the walk goes left. Example: for keys
    /// 10, 20 and 30, searching 15 ends with 20. When every key is smaller the head, which is the
    /// end, is returned.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node* GetLowerBoundNode(TreeContainer* a, LayoutBlock* _Keyval)
    {
        TreeNodeOwner._Node* pnode = (TreeNodeOwner._Node*)*(int*)GetTreeRoot(a);
        TreeNodeOwner._Node* r = (TreeNodeOwner._Node*)*(int*)((nint)a + 24);
        while (*GetNodeIsNil(pnode) == 0)
        {
            if (CompareKeys((KeyComparer*)((nint)a + 8), GetNodeKey(pnode), _Keyval))
            {
                pnode = (TreeNodeOwner._Node*)*(int*)GetNodeRight(pnode);
            }
            else
            {
                r = pnode;
                pnode = (TreeNodeOwner._Node*)*(int*)GetNodeLeft(pnode);
            }
        }
        return r;
    }
    /// <summary>
    /// The head's left slot holds the leftmost node; InitTreeHead and ClearTree set it to the head
    /// itself.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node** GetTreeLeftmost(TreeContainer* a)
    {
        TreeNodeOwner._Node** r = GetNodeLeft((TreeNodeOwner._Node*)*(int*)((nint)a + 24));
        return r;
    }
    /// <summary>
    /// The right child ptemp moves up into _Wherenode's place, and ptemp's left subtree becomes
    /// _Wherenode's right subtree. The parent's matching link, or the root, is updated before
    /// _Wherenode becomes ptemp's left child. A nil child's parent link is left as it is.
    /// </summary>
    internal unsafe static void RotateTreeLeft(TreeContainer* a, TreeNodeOwner._Node* _Wherenode)
    {
        TreeNodeOwner._Node* ptemp = (TreeNodeOwner._Node*)*(int*)GetNodeRight(_Wherenode);
        *(int*)GetNodeRight(_Wherenode) = *(int*)GetNodeLeft(ptemp);
        if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)GetNodeLeft(ptemp)) == 0)
        {
            *(int*)GetNodeParent((TreeNodeOwner._Node*)*(int*)GetNodeLeft(ptemp)) = (int)_Wherenode;
        }
        *(int*)GetNodeParent(ptemp) = *(int*)GetNodeParent(_Wherenode);
        if (_Wherenode == (TreeNodeOwner._Node*)(uint)(*(int*)GetTreeRoot(a)))
        {
            *(int*)GetTreeRoot(a) = (int)ptemp;
        }
        else if (_Wherenode == (TreeNodeOwner._Node*)(uint)(*(int*)GetNodeLeft((TreeNodeOwner._Node*)*(int*)GetNodeParent(_Wherenode))))
        {
            *(int*)GetNodeLeft((TreeNodeOwner._Node*)*(int*)GetNodeParent(_Wherenode)) = (int)ptemp;
        }
        else
        {
            *(int*)GetNodeRight((TreeNodeOwner._Node*)*(int*)GetNodeParent(_Wherenode)) = (int)ptemp;
        }
        *(int*)GetNodeLeft(ptemp) = (int)_Wherenode;
        *(int*)GetNodeParent(_Wherenode) = (int)ptemp;
    }
    /// <summary>
    /// The head's right slot holds the rightmost node, the last in order.
    /// DecrementConstTreeIterator steps from the end to it.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node** GetTreeRightmost(TreeContainer* a)
    {
        TreeNodeOwner._Node** r = GetNodeRight((TreeNodeOwner._Node*)*(int*)((nint)a + 24));
        return r;
    }
    /// <summary>
    /// Mirror image of RotateTreeLeft: the left child moves up, and _Wherenode becomes its right
    /// child.
    /// </summary>
    internal unsafe static void RotateTreeRight(TreeContainer* a, TreeNodeOwner._Node* _Wherenode)
    {
        TreeNodeOwner._Node* ptemp = (TreeNodeOwner._Node*)*(int*)GetNodeLeft(_Wherenode);
        *(int*)GetNodeLeft(_Wherenode) = *(int*)GetNodeRight(ptemp);
        if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)GetNodeRight(ptemp)) == 0)
        {
            *(int*)GetNodeParent((TreeNodeOwner._Node*)*(int*)GetNodeRight(ptemp)) = (int)_Wherenode;
        }
        *(int*)GetNodeParent(ptemp) = *(int*)GetNodeParent(_Wherenode);
        if (_Wherenode == (TreeNodeOwner._Node*)(uint)(*(int*)GetTreeRoot(a)))
        {
            *(int*)GetTreeRoot(a) = (int)ptemp;
        }
        else if (_Wherenode == (TreeNodeOwner._Node*)(uint)(*(int*)GetNodeRight((TreeNodeOwner._Node*)*(int*)GetNodeParent(_Wherenode))))
        {
            *(int*)GetNodeRight((TreeNodeOwner._Node*)*(int*)GetNodeParent(_Wherenode)) = (int)ptemp;
        }
        else
        {
            *(int*)GetNodeLeft((TreeNodeOwner._Node*)*(int*)GetNodeParent(_Wherenode)) = (int)ptemp;
        }
        *(int*)GetNodeRight(ptemp) = (int)_Wherenode;
        *(int*)GetNodeParent(_Wherenode) = (int)ptemp;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static StateBlock* AssignStateBlock(StateBlock* a, StateBlock* b)
    {
        return a;
    }
    /// <summary>
    /// Frees the node block through free. The count argument is ignored.
    /// </summary>
    internal unsafe static void FreeTreeNode(NodeAllocator* a, TreeNodeOwner._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Destroying a node pointer does nothing, since pointers need no destructor.
    /// </summary>
    internal unsafe static void DestroyTreeNodePtr(NodePointerAllocator* a, TreeNodeOwner._Node** _Ptr)
    {
        NoOpTreeNodePtr(_Ptr);
    }
    /// <summary>
    /// The node is stored before the container check, so a null container still leaves the node
    /// pointer set when the handler returns. Binding then copies the tree's first word.
    /// </summary>
    internal unsafe static TreeContainer.const_iterator* InitConstTreeIterator(TreeContainer.const_iterator* a, TreeNodeOwner._Node* _Pnode, TreeContainer* _Plist)
    {
        ResetCheckedTreeCursor((CheckedTreeCursor*)a);
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((_Iterator_base_aux*)a, (_Container_base_aux*)_Plist);
        return a;
    }
    /// <summary>
    /// The iterator must be bound and must not sit on the head, which is the end. The value pointer
    /// is the node + 12.
    /// </summary>
    internal unsafe static TreeValue* GetConstTreeValue(TreeContainer.const_iterator* a)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 24))
        {
            _invalid_parameter_noinfo();
        }
        TreeValue* r = GetNodeValue((TreeNodeOwner._Node*)*(int*)((nint)a + 4));
        return r;
    }
    /// <summary>
    /// Steps back one node through DecrementConstTreeIterator and returns the same iterator.
    /// </summary>
    internal unsafe static TreeContainer.const_iterator* RetreatConstTreeIterator(TreeContainer.const_iterator* a)
    {
        DecrementConstTreeIterator(a);
        TreeContainer.const_iterator* r = a;
        return r;
    }
    /// <summary>
    /// Reset chain ending in ResetIteratorBase, which zeroes the first word.
    /// </summary>
    internal unsafe static CheckedTreeCursor* ResetCheckedTreeCursor(CheckedTreeCursor* a)
    {
        ResetOrphanTreeCursor((OrphanTreeCursor*)a);
        return a;
    }
    internal unsafe static OrphanTreeCursor* ResetOrphanTreeCursor(OrphanTreeCursor* a)
    {
        ResetIteratorBase((_Iterator_base_aux*)a);
        return a;
    }
    /// <summary>
    /// Every node under the root is destroyed and freed. Root, leftmost and rightmost then point
    /// back at the head and the size goes to 0. The head itself stays allocated, so the tree
    /// remains usable.
    /// </summary>
    internal unsafe static void ClearTree(TreeContainer* a)
    {
        DestroyTreeSubtree(a, (TreeNodeOwner._Node*)*(int*)GetTreeRoot(a));
        *(int*)GetTreeRoot(a) = *(int*)((nint)a + 24);
        *(int*)((nint)a + 28) = 0;
        *(int*)GetTreeLeftmost(a) = *(int*)((nint)a + 24);
        *(int*)GetTreeRightmost(a) = *(int*)((nint)a + 24);
    }
    /// <summary>
    /// Fixed positive limit, so the first branch is always taken and the fallback of 1 is not
    /// reached.
    /// </summary>
    internal unsafe static uint GetTreeMaxSize(StateBlock* a)
    {
        uint r = 76695844;
        uint r_3;
        if (0 < r)
        {
            r_3 = r;
        }
        else
        {
            r_3 = 1;
        }
        return r_3;
    }
    /// <summary>
    /// Passes null as the second argument to AllocateTreeNodeArray, with _Count as the node count.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node* AllocateTreeNodes(NodeAllocator* a, uint _Count)
    {
        TreeNodeOwner._Node* r = AllocateTreeNodeArray(_Count, null);
        return r;
    }
    /// <summary>
    /// Three cases. From the head (end) it moves to the rightmost node, and an empty tree goes to
    /// the handler. With a left subtree it moves to that subtree's maximum. Otherwise it climbs
    /// while the current node is its parent's left child and moves to that parent. Example: in a
    /// tree of 10 with children 5 and 15, stepping back from 15 finds it is not 10's left child and
    /// lands on 10.
    /// </summary>
    internal unsafe static void DecrementConstTreeIterator(TreeContainer.const_iterator* a)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)((nint)a + 4)) != 0)
        {
            *(int*)((nint)a + 4) = *(int*)GetNodeRight((TreeNodeOwner._Node*)*(int*)((nint)a + 4));
            if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)((nint)a + 4)) != 0)
            {
                _invalid_parameter_noinfo();
            }
        }
        else if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)GetNodeLeft((TreeNodeOwner._Node*)*(int*)((nint)a + 4))) == 0)
        {
            *(int*)((nint)a + 4) = (int)GetTreeMaximum((TreeNodeOwner._Node*)*(int*)GetNodeLeft((TreeNodeOwner._Node*)*(int*)((nint)a + 4)));
        }
        else
        {
            TreeNodeOwner._Node* ptemp;
            while (true)
            {
                ptemp = (TreeNodeOwner._Node*)*(int*)GetNodeParent((TreeNodeOwner._Node*)*(int*)((nint)a + 4));
                if (*GetNodeIsNil(ptemp) != 0)
                {
                    break;
                }
                if (!(*(int*)((nint)a + 4) == *(int*)GetNodeLeft(ptemp)))
                {
                    break;
                }
                *(int*)((nint)a + 4) = (int)ptemp;
            }
            if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)((nint)a + 4)) != 0)
            {
                _invalid_parameter_noinfo();
            }
            else
            {
                *(int*)((nint)a + 4) = (int)ptemp;
            }
        }
    }
    /// <summary>
    /// Each right subtree is handled by recursion while the left spine is walked in the loop, so
    /// recursion depth follows right links only. The value is destroyed before the node is freed,
    /// and the loop stops at a nil node, so the head is never freed here.
    /// </summary>
    internal unsafe static void DestroyTreeSubtree(TreeContainer* a, TreeNodeOwner._Node* _Rootnode)
    {
        TreeNodeOwner._Node* _Pnode = _Rootnode;
        while (*GetNodeIsNil(_Pnode) == 0)
        {
            DestroyTreeSubtree(a, (TreeNodeOwner._Node*)*(int*)GetNodeRight(_Pnode));
            _Pnode = (TreeNodeOwner._Node*)*(int*)GetNodeLeft(_Pnode);
            DestroyTreeNode((NodeAllocator*)((nint)a + 12), _Rootnode);
            FreeTreeNode((NodeAllocator*)((nint)a + 12), _Rootnode, 1u);
            _Rootnode = _Pnode;
        }
    }
    /// <summary>
    /// Follows right links until the next one is nil; the input node must not be nil itself.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node* GetTreeMaximum(TreeNodeOwner._Node* _Pnode)
    {
        while (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)GetNodeRight(_Pnode)) == 0)
        {
            _Pnode = (TreeNodeOwner._Node*)*(int*)GetNodeRight(_Pnode);
        }
        TreeNodeOwner._Node* r = _Pnode;
        return r;
    }
    /// <summary>
    /// Follows left links to the smallest node of the subtree. IncrementConstTreeIterator uses it
    /// on a right subtree.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node* GetTreeMinimum(TreeNodeOwner._Node* _Pnode)
    {
        while (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)GetNodeLeft(_Pnode)) == 0)
        {
            _Pnode = (TreeNodeOwner._Node*)*(int*)GetNodeLeft(_Pnode);
        }
        TreeNodeOwner._Node* r = _Pnode;
        return r;
    }
    internal unsafe static void DestroyTreeNode(NodeAllocator* a, TreeNodeOwner._Node* _Ptr)
    {
        DestroyTreeNodeInPlace(_Ptr);
    }
    /// <summary>
    /// Copies a node pointer into the slot at _Ptr through AssignNodePointer.
    /// </summary>
    internal unsafe static void AssignTreeNodePtr(NodePointerAllocator* a, TreeNodeOwner._Node** _Ptr, TreeNodeOwner._Node** _Val)
    {
        AssignNodePointer(_Ptr, _Val);
    }
    internal unsafe static TreeContainer.const_iterator* AdvanceConstTreeIterator(TreeContainer.const_iterator* a)
    {
        IncrementConstTreeIterator(a);
        TreeContainer.const_iterator* r = a;
        return r;
    }
    /// <summary>
    /// Stepping past the head (end) goes to the handler. With a right subtree it moves to that
    /// subtree's minimum. Otherwise it climbs while the current node is its parent's right child
    /// and ends on that parent, which is the head after the last node. Example: in a tree of 10
    /// with children 5 and 15, stepping from 5 lands on 10.
    /// </summary>
    internal unsafe static void IncrementConstTreeIterator(TreeContainer.const_iterator* a)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)((nint)a + 4)) != 0)
        {
            _invalid_parameter_noinfo();
        }
        else if (*GetNodeIsNil((TreeNodeOwner._Node*)*(int*)GetNodeRight((TreeNodeOwner._Node*)*(int*)((nint)a + 4))) == 0)
        {
            *(int*)((nint)a + 4) = (int)GetTreeMinimum((TreeNodeOwner._Node*)*(int*)GetNodeRight((TreeNodeOwner._Node*)*(int*)((nint)a + 4)));
        }
        else
        {
            TreeNodeOwner._Node* ptemp;
            while (true)
            {
                ptemp = (TreeNodeOwner._Node*)*(int*)GetNodeParent((TreeNodeOwner._Node*)*(int*)((nint)a + 4));
                if (*GetNodeIsNil(ptemp) != 0)
                {
                    break;
                }
                if (!(*(int*)((nint)a + 4) == *(int*)GetNodeRight(ptemp)))
                {
                    break;
                }
                *(int*)((nint)a + 4) = (int)ptemp;
            }
            *(int*)((nint)a + 4) = (int)ptemp;
        }
    }
    internal unsafe static void NoOpTreeNodePtr(TreeNodeOwner._Node** _Ptr)
    {
    }
    /// <summary>
    /// Same-address calls are skipped, so swapping a byte with itself leaves it unchanged.
    /// </summary>
    internal unsafe static void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        if ((nint)_Left != (nint)_Right)
        {
            sbyte _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }
    internal unsafe static NodePointerAllocator* ConstructNodePointerAllocator(NodePointerAllocator* a, StateBlock* b)
    {
        return a;
    }
    internal unsafe static NodeAllocator* ConstructNodeAllocator(NodeAllocator* a, StateBlock* b)
    {
        return a;
    }
    internal unsafe static void DestroyTreeNodeInPlace(TreeNodeOwner._Node* _Ptr)
    {
        DestroyAndFreeTreeNode(_Ptr, 0u);
    }
    /// <summary>
    /// PlacementNew returns _Ptr itself, so the 4-byte node pointer is written straight into the
    /// slot. The null check only skips a null slot.
    /// </summary>
    internal unsafe static void AssignNodePointer(TreeNodeOwner._Node** _Ptr, TreeNodeOwner._Node** _Val)
    {
        void* pv = (void*)_Ptr;
        TreeNodeOwner._Node** target = (TreeNodeOwner._Node**)PlacementNew(4u, pv);
        if (target != null)
        {
            *(int*)target = *(int*)_Val;
        }
    }
    internal unsafe static AuxAllocator* ConstructAuxFromState(AuxAllocator* a, StateBlock* b)
    {
        return a;
    }
    /// <summary>
    /// Destroys the node's value, then frees the node when bit 0 of b is set.
    /// DestroyTreeNodeInPlace passes 0 and keeps the memory.
    /// </summary>
    internal unsafe static void* DestroyAndFreeTreeNode(TreeNodeOwner._Node* a, uint b)
    {
        DestroyTreeNodeValue(a);
        if ((b & 1) != 0)
        {
            delete((void*)a);
        }
        void* r = (void*)a;
        return r;
    }
    /// <summary>
    /// The value sits at offset 12 of a node, after the left, parent and right links.
    /// </summary>
    internal unsafe static void DestroyTreeNodeValue(TreeNodeOwner._Node* a)
    {
        DestroyTreeValue((TreeValue*)((nint)a + 12));
    }
    /// <summary>
    /// Reinterprets stat as _stat64i32, so the two layouts must match. Returns 0 on success and -1
    /// on failure, as _stat64i32 does.
    /// </summary>
    internal unsafe static int GetFileStatusStat(sbyte* _Filename, stat* _Stat)
    {
        int r = _stat64i32(_Filename, (_stat64i32*)_Stat);
        return r;
    }
    /// <summary>
    /// On failure, errno is read for strerror and again for the code before any other runtime call,
    /// so both reflect remove's failure. The message pointer is stored without copying and belongs
    /// to the runtime. A success leaves any earlier error in place.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool removeFile(sbyte* file)
    {
        bool r;
        if (@remove(file) != 0)
        {
            sbyte* perror = strerror(*_errno());
            setLastError(*_errno(), perror);
            r = false;
        }
        else
        {
            r = true;
        }
        return r;
    }
    /// <summary>
    /// A string vector uses the same layout as PointerVector, with 4-byte sbyte* elements. Capacity
    /// is (storage end - begin) &gt;&gt; 2, and a null begin gives 0.
    /// </summary>
    internal unsafe static uint GetStringVectorCapacity(StringVector* a)
    {
        int r;
        if (*(int*)((nint)a + 12) == 0)
        {
            r = 0;
        }
        else
        {
            r = *(int*)((nint)a + 20) - *(int*)((nint)a + 12) >> 2;
        }
        return (uint)r;
    }
    /// <summary>
    /// End iterator at the used end (offset 16), bound to this vector.
    /// </summary>
    internal unsafe static StringVectorIterator* GetStringVectorEnd(StringVector* a, StringVectorIterator* b)
    {
        ConstructStringIterator(b, (sbyte**)*(int*)((nint)a + 16), (_Container_base_aux*)a);
        StringVectorIterator* r = b;
        return r;
    }
    /// <summary>
    /// Used end minus begin, shifted right by 2. Example: 12 bytes in use means 3 strings.
    /// </summary>
    internal unsafe static uint GetStringVectorSize(StringVector* a)
    {
        uint r = (uint)(*(int*)((nint)a + 16) - *(int*)((nint)a + 12) >> 2);
        return r;
    }
    /// <summary>
    /// Writes _Count copies of the pointer *_Val; the text itself is not duplicated. Returns _Ptr +
    /// _Count × 4.
    /// </summary>
    internal unsafe static sbyte** UninitializedFillStrings(StringVector* a, sbyte** _Ptr, uint _Count, sbyte** _Val)
    {
        FillStringScalarRange(_Ptr, _Count, _Val, (StringAllocator*)((nint)a + 8), default(_Scalar_ptr_iterator_tag), default(_Range_checked_iterator_tag));
        sbyte** r = (sbyte**)((nint)_Ptr + (int)(_Count * 4u));
        return r;
    }
    /// <summary>
    /// Begin iterator at offset 12, checked against the vector's range by InitStringCursor.
    /// </summary>
    internal unsafe static StringVectorIterator* GetStringVectorBegin(StringVector* a, StringVectorIterator* b)
    {
        ConstructStringIterator(b, (sbyte**)*(int*)((nint)a + 12), (_Container_base_aux*)a);
        StringVectorIterator* r = b;
        return r;
    }
    internal unsafe static StringVectorIterator* ConstructStringIterator(StringVectorIterator* a, sbyte** _Ptr, _Container_base_aux* _Pvector)
    {
        InitStringCursor((StringCursor*)a, _Ptr, _Pvector);
        return a;
    }
    /// <summary>
    /// Same binding checks as the vector form; the distance is the pointer difference shifted right
    /// by 2 and can be negative.
    /// </summary>
    internal unsafe static int GetStringIteratorDistance(StringCursor* a, StringCursor* _Right)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a) || !HaveSameContainer((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int r = *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 2;
        return r;
    }
    /// <summary>
    /// The limit comes from the string allocator at offset 8.
    /// </summary>
    internal unsafe static uint GetStringVectorMaxSize(StringVector* a)
    {
        uint r = GetStringAllocatorMaxSize((StringAllocator*)((nint)a + 8));
        return r;
    }
    /// <summary>
    /// String pointers have no destructor, so DestroyStringScalarRange has an empty body and the
    /// texts are not freed.
    /// </summary>
    internal unsafe static void DestroyStringRange(StringVector* a, sbyte** _First, sbyte** _Last)
    {
        DestroyStringScalarRange(_First, _Last, (StringAllocator*)((nint)a + 8), default(_Scalar_ptr_iterator_tag));
    }
    /// <summary>
    /// Frees the pointer array through free. The count is ignored, and the texts it points to are
    /// untouched.
    /// </summary>
    internal unsafe static void FreeStringNode(StringAllocator* a, sbyte** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Passes null as the second argument to AllocateStringArray, with _Count as the number of
    /// 4-byte slots.
    /// </summary>
    internal unsafe static sbyte** AllocateStringNodes(StringAllocator* a, uint _Count)
    {
        sbyte** r = AllocateStringArray(_Count, null);
        return r;
    }
    /// <summary>
    /// Moves the iterator by _Off strings in place; AdvanceStringCursor does the range check.
    /// </summary>
    internal unsafe static StringVectorIterator* OffsetStringIterator(StringVectorIterator* a, int _Off)
    {
        AdvanceStringCursor((StringCursor*)a, _Off);
        StringVectorIterator* r = a;
        return r;
    }
    /// <summary>
    /// Same steps as InitVectorIterator: reset, require a non-null container and a pointer in
    /// [begin, used end], then bind and store the pointer at offset 4.
    /// </summary>
    internal unsafe static StringCursor* InitStringCursor(StringCursor* a, sbyte** _Ptr, _Container_base_aux* _Pvector)
    {
        ResetCheckedStringCursor((CheckedStringCursor*)a);
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= (uint)(*(int*)((nint)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((_Iterator_base_aux*)a, _Pvector);
        *(int*)((nint)a + 4) = (int)_Ptr;
        return a;
    }
    internal unsafe static CheckedStringCursor* ResetCheckedStringCursor(CheckedStringCursor* a)
    {
        ResetOrphanStringCursor((OrphanStringCursor*)a);
        return a;
    }
    internal unsafe static OrphanStringCursor* ResetOrphanStringCursor(OrphanStringCursor* a)
    {
        ResetIteratorBase((_Iterator_base_aux*)a);
        return a;
    }
    /// <summary>
    /// Same fixed positive limit as GetValueBlockMaxSize, with the same always-taken first branch.
    /// </summary>
    internal unsafe static uint GetStringAllocatorMaxSize(StringAllocator* a)
    {
        uint r = 1073741823;
        uint r_3;
        if (0 < r)
        {
            r_3 = r;
        }
        else
        {
            r_3 = 1;
        }
        return r_3;
    }
    /// <summary>
    /// Same checks as AdvanceVectorIterator in 4-byte steps. Example: at begin + 8 with _Off -2 the
    /// target is begin, which is allowed; with -3 it is below begin and goes to the handler.
    /// </summary>
    internal unsafe static StringCursor* AdvanceStringCursor(StringCursor* a, int _Off)
    {
        if (!IsIteratorBound((_Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)a + 4) + _Off * 4) > (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 4) < (uint)(*(int*)((nint)GetIteratorContainer((_Iterator_base_aux*)a) + 12)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 4;
        StringCursor* r = a;
        return r;
    }
    /// <summary>
    /// Copies the pointer range forward to _Ptr through memmove_s, so overlapping ranges are
    /// handled.
    /// </summary>
    internal unsafe static sbyte** CopyStringRange(StringVector* a, sbyte** _First, sbyte** _Last, sbyte** _Ptr)
    {
        sbyte** r = MoveStringRange(_First, _Last, _Ptr, (StringAllocator*)((nint)a + 8), default(_Undefined_move_tag), default(_Range_checked_iterator_tag));
        return r;
    }
    internal unsafe static _Scalar_ptr_iterator_tag GetStringScalarTag(sbyte*** a, sbyte*** b)
    {
        return default(_Scalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Forwards to FillCountedStrings; the allocator and tag arguments only select this overload.
    /// </summary>
    internal unsafe static void FillStringScalarRange(sbyte** _First, uint _Count, sbyte** _Val, StringAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        FillCountedStrings(_First, _Count, _Val, default(_Range_checked_iterator_tag));
    }
    /// <summary>
    /// Reads the pointer stored at _It through the unchanged-base overload below.
    /// </summary>
    internal unsafe static sbyte** UncheckedStringBase(sbyte*** _It)
    {
        sbyte** r = UncheckedStringBase(_It, default(_Unchanged_checked_iterator_base_type_tag));
        return r;
    }
    /// <summary>
    /// Writes *_Val into every slot from _First up to _Last in 4-byte steps; _Last must be
    /// reachable exactly.
    /// </summary>
    internal unsafe static void FillStringPointerRange(sbyte** _First, sbyte** _Last, sbyte** _Val)
    {
        while ((nint)_First != (nint)_Last)
        {
            *(int*)_First = *(int*)_Val;
            _First = (sbyte**)((nint)_First + 4);
        }
    }
    internal unsafe static random_access_iterator_tag* SelectStringRandomTag(random_access_iterator_tag* a, sbyte*** b, sbyte*** c)
    {
        random_access_iterator_tag* r = a;
        return r;
    }
    internal unsafe static _Undefined_move_tag GetStringUndefinedMoveTag(sbyte*** a)
    {
        return default(_Undefined_move_tag);
    }
    internal unsafe static void DestroyStringScalarRange(sbyte** _First, sbyte** _Last, StringAllocator* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }
    internal unsafe static sbyte** MoveStringRange(sbyte** _First, sbyte** _Last, sbyte** _Dest, StringAllocator* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        sbyte** r = MoveStringScalarRange(_First, _Last, _Dest, _Al, default(_Scalar_ptr_iterator_tag), default(_Range_checked_iterator_tag));
        return r;
    }
    internal unsafe static sbyte** UncheckedStringBase(sbyte*** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        sbyte** r = (sbyte**)*(int*)_It;
        return r;
    }
    /// <summary>
    /// _Dest is the end of the destination and the return value its new start. Example: 2 pointers
    /// with _Dest 0x3008 give 0x3000, and 8 bytes are moved there.
    /// </summary>
    internal unsafe static sbyte** MoveStringsBackward(sbyte** _First, sbyte** _Last, sbyte** _Dest, random_access_iterator_tag __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)((nint)_Last - (nint)_First >> 2);
        sbyte** r = (sbyte**)((nint)_Dest - _Count * 4);
        if (_Count > 0)
        {
            memmove_s((void*)r, (uint)(_Count * 4), (void*)_First, (uint)(_Count * 4));
        }
        return r;
    }
    internal unsafe static random_access_iterator_tag* SelectStringIteratorTag(random_access_iterator_tag* a, sbyte*** b)
    {
        random_access_iterator_tag* r = a;
        return r;
    }
    /// <summary>
    /// Writes _Count copies of the pointer *_Val; a count of 0 writes nothing.
    /// </summary>
    internal unsafe static void FillCountedStrings(sbyte** _First, uint _Count, sbyte** _Val, _Range_checked_iterator_tag __unnamed003)
    {
        while (0u < _Count)
        {
            *(int*)_First = *(int*)_Val;
            _Count = _Count - 1;
            _First = (sbyte**)((nint)_First + 4);
        }
    }
    /// <summary>
    /// Copies count × 4 bytes to _Dest and returns the slot just past them. Example: 4 strings
    /// return _Dest + 16.
    /// </summary>
    internal unsafe static sbyte** MoveStringScalarRange(sbyte** _First, sbyte** _Last, sbyte** _Dest, StringAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        uint _Count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        sbyte** r;
        sbyte** r_9 = (sbyte**)((nint)_Dest + (int)(_Count * 4u));
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, _Count * 4u, (void*)_First, _Count * 4u);
        }
        r = r_9;
        return r;
    }
    /// <summary>
    /// Any non-null message pointer counts as an error, whatever _lastErrorCode holds.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool errorOcurred()
    {
        return (nuint)(nint)_lastError > 0;
    }
    /// <summary>
    /// Returns the stored pointer itself. In removeFile's case it is runtime-owned strerror text,
    /// valid only until the next strerror call.
    /// </summary>
    internal unsafe static sbyte* lastErrorDescription()
    {
        return _lastError;
    }
    internal static int lastErrorCode()
    {
        return _lastErrorCode;
    }
    /// <summary>
    /// Only the pointer is dropped and nothing is freed. In removeFile's case the text came from
    /// strerror and belongs to the runtime.
    /// </summary>
    internal unsafe static void clearError()
    {
        _lastError = null;
        _lastErrorCode = 0;
    }
}
