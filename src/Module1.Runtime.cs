using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
	[FixedAddressValueType]
	internal static bool _daemon;

	/// <summary>
	/// Text of the last recorded error, as strerror returned it. Null means no error is recorded.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* _lastError;

	[FixedAddressValueType]
	internal static int _lastErrorCode;

	/// <summary>
	/// Three flag bytes that the logger reads; a caller sets them. They are zero until then.
	/// </summary>
	internal static unsafe byte* loggerFlags = (byte*)memset(malloc(3u), 0, 3u);

	[FixedAddressValueType]
	internal static unsafe _Fac_node* facetListHead;

	/// <summary>
	/// The ctype facet that use_facet made for a locale without one, kept for later calls.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe locale.facet* ctypeFacetSave;

	/// <summary>
	/// ctype&lt;char&gt;::id: 0 until GetLocaleId gives the facet its number.
	/// </summary>
	[FixedAddressValueType]
	internal static uint ctypeFacetId;

	[FixedAddressValueType]
	internal static int initializedDomainCount;

	/// <summary>
	/// uint.MaxValue until the native DllMain records its reason.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	/// <summary>
	/// Set when the process exit list is set up; RunShutdown clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDllInitialized;

	/// <summary>
	/// Set when the native start has run; RunShutdown clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isVcclrInitialized;

	/// <summary>
	/// Set when this module moved the native startup state to initialized, so RunShutdown runs _cexit.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isNativeStarted;

	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// The process exit list, stored encoded like the per-domain one. A size of 0 means no list.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* atExitListBegin;

	[FixedAddressValueType]
	internal static unsafe void* atExitListEnd;

	[FixedAddressValueType]
	internal static uint atExitListSize;

    internal unsafe static void setLastError(int code, sbyte* description)
    {
        _lastErrorCode = code;
        _lastError = description;
    }
    /// <summary>
    /// Writes seconds and microseconds into tv. The performance counter is used where
    /// QueryPerformanceFrequency reports one, else the system time counted from 1970-01-01. mode
    /// is not read. Always returns 0.
    /// </summary>
    internal unsafe static int clock_gettime(int mode, timeval* tv)
    {
        _LARGE_INTEGER frequency;
        _LARGE_INTEGER counter;
        if (QueryPerformanceFrequency(&frequency) != 0 && *(long*)&frequency != 0)
        {
            QueryPerformanceCounter(&counter);
            *(int*)tv = (int)(*(long*)&counter / *(long*)&frequency);
            *(int*)((nint)tv + 4) = (int)(*(long*)&counter % *(long*)&frequency * 1000000 / *(long*)&frequency);
        }
        else
        {
            _FILETIME now;
            _FILETIME epoch;
            _SYSTEMTIME start;
            memset((void*)&start, 0, 16u);
            *(short*)&start = 1970;
            *(short*)((nint)(&start) + 2) = 1;
            *(short*)((nint)(&start) + 6) = 1;
            GetSystemTimeAsFileTime(&now);
            SystemTimeToFileTime(&start, &epoch);
            long r = (*(long*)&now - *(long*)&epoch) / 10;
            *(int*)tv = (int)(r / 1000000);
            *(int*)((nint)tv + 4) = (int)(r % 1000000);
        }
        return 0;
    }
    /// <summary>
    /// The container of an iterator: its first word holds the container's aux object, and the aux
    /// object's first word holds the container.
    /// </summary>
    internal unsafe static _Container_base_aux* GetIteratorContainer(_Iterator_base_aux* a)
    {
        _Container_base_aux* r = GetAuxContainer((_Aux_cont*)*(int*)a);
        return r;
    }
    internal unsafe static LayoutBlock** AllocatePointerArray(uint _Count, LayoutBlock** __unnamed001)
    {
        LayoutBlock** r = (LayoutBlock**)AllocateMemory(_Count * 4u);
        return r;
    }
    internal unsafe static LayoutBlock* AllocateElementArray(uint _Count, LayoutBlock* __unnamed001)
    {
        LayoutBlock* r = (LayoutBlock*)AllocateMemory(_Count * 28u);
        return r;
    }
    internal unsafe static sbyte** AllocateStringArray(uint _Count, sbyte** __unnamed001)
    {
        sbyte** r = (sbyte**)AllocateMemory(_Count * 4u);
        return r;
    }
    internal unsafe static _Aux_cont* AllocateAuxArray(uint _Count, _Aux_cont* __unnamed001)
    {
        _Aux_cont* r = (_Aux_cont*)AllocateMemory(_Count * 4u);
        return r;
    }
    internal unsafe static TreeNodeOwner._Node* AllocateTreeNodeArray(uint _Count, TreeNodeOwner._Node* __unnamed001)
    {
        TreeNodeOwner._Node* r = (TreeNodeOwner._Node*)AllocateMemory(_Count * 72u);
        return r;
    }
    /// <summary>
    /// Builds _Count copies of _Val in raw storage from _First on, 28 bytes apart.
    /// </summary>
    internal unsafe static void UninitializedFillElements(LayoutBlock* _First, uint _Count, LayoutBlock* _Val, HandleBlock* _Al)
    {
        while (0u < _Count)
        {
            ConstructListElement(_Al, _First, _Val);
            _Count = _Count - 1;
            _First = (LayoutBlock*)((nint)_First + 28);
        }
    }
    /// <summary>
    /// Copies the elements between two checked cursors, taken down to their positions, into raw
    /// storage at _Dest. Returns the position past the last copy.
    /// </summary>
    internal unsafe static LayoutBlock* UninitializedCopyElements(ListCursor _First, ListCursor _Last, LayoutBlock* _Dest, HandleBlock* _Al)
    {
        LayoutBlock* r = UninitializedCopyRange(GetCheckedIteratorBase(&_First), GetCheckedIteratorBase(&_Last), _Dest, _Al);
        return r;
    }
    /// <summary>
    /// Builds a copy of each element in [_First, _Last) in raw storage at _Dest. Returns _Dest plus
    /// the count × 28 bytes.
    /// </summary>
    internal unsafe static LayoutBlock* UninitializedCopyRange(LayoutBlock* _First, LayoutBlock* _Last, LayoutBlock* _Dest, HandleBlock* _Al)
    {
        while ((nint)_First != (nint)_Last)
        {
            ConstructListElement(_Al, _Dest, _First);
            _First = (LayoutBlock*)((nint)_First + 28);
            _Dest = (LayoutBlock*)((nint)_Dest + 28);
        }
        LayoutBlock* r = _Dest;
        return r;
    }
    /// <summary>
    /// Copy-constructs a std::string at _Ptr, storage that exists but holds no string yet.
    /// </summary>
    internal unsafe static void ConstructElementCopy(LayoutBlock* _Ptr, LayoutBlock* _Val)
    {
        LayoutBlock* target = (LayoutBlock*)PlacementNew(28u, (void*)_Ptr);
        if (target != null)
        {
            CopyConstructElement(target, _Val);
        }
    }
    /// <summary>
    /// The vectors' length error, which a managed caller sees as an SEHException.
    /// </summary>
    internal static void ThrowVectorLengthError()
    {
        throw new SEHException("vector<T> too long");
    }
    internal static void ThrowListLengthError()
    {
        ThrowVectorLengthError();
    }
    /// <summary>
    /// The pointer vector's destructor: the elements, then the storage, then the aux object.
    /// </summary>
    internal unsafe static void TidyVectorGuard(TidyGuard* a)
    {
        if (*(int*)((nint)a + 12) != 0)
        {
            DestroyVectorRange((PointerVector*)a, (LayoutBlock**)*(int*)((nint)a + 12), (LayoutBlock**)*(int*)((nint)a + 16));
            FreeVectorStorage((ValueBlock*)((nint)a + 8), (LayoutBlock**)*(int*)((nint)a + 12), (uint)(*(int*)((nint)a + 20) - *(int*)((nint)a + 12) >> 2));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        DestroyContainerProxy((ContainerProxy*)a);
    }
    /// <summary>
    /// The string vector's destructor: ClearList, then the aux object.
    /// </summary>
    internal unsafe static void DestroyDequeCursor(DequeCursor* a)
    {
        ClearList((ElementVector*)a);
        DestroyContainerProxy((ContainerProxy*)a);
    }
    /// <summary>
    /// The containers' last base destructor: frees the aux object that offset 0 holds.
    /// </summary>
    internal unsafe static void DestroyContainerProxy(ContainerProxy* a)
    {
        FreeAuxStorage((AuxAllocator*)((nint)a + 4), (_Aux_cont*)*(int*)a, 1u);
        *(int*)a = 0;
    }
    /// <summary>
    /// Copies the range's begin cursor (offset 0) into b.
    /// </summary>
    internal unsafe static RangeCursor* AssignRangeBegin(boost.CharRange* a, RangeCursor* b)
    {
        *(int*)b = *(int*)a;
        *(int*)((nint)b + 4) = *(int*)((nint)a + 4);
        RangeCursor* r = b;
        return r;
    }
    /// <summary>
    /// Copies the range's end cursor (offset 8) into b.
    /// </summary>
    internal unsafe static RangeCursor* AssignRangeEnd(boost.CharRange* a, RangeCursor* b)
    {
        *(int*)b = *(int*)((nint)a + 8);
        *(int*)((nint)b + 4) = *(int*)((nint)a + 12);
        RangeCursor* r = b;
        return r;
    }
    /// <summary>
    /// A fresh head node: links zero, colour black (1), nil byte clear. InitTreeHead sets the rest.
    /// </summary>
    internal unsafe static TreeNodeOwner._Node* AllocateTreeHead(TreeContainer* a)
    {
        TreeNodeOwner._Node* r = AllocateTreeNodes((NodeAllocator*)((nint)a + 12), 1u);
        *(int*)GetNodeLeft(r) = 0;
        *(int*)GetNodeParent(r) = 0;
        *(int*)GetNodeRight(r) = 0;
        *GetNodeColor(r) = 1;
        *GetNodeIsNil(r) = 0;
        return r;
    }
    /// <summary>
    /// A node's value is a pair of std::string: the key at 0 and the mapped value at 28.
    /// </summary>
    internal unsafe static void DestroyTreeValue(TreeValue* a)
    {
        DestroyElement((LayoutBlock*)((nint)a + 28));
        DestroyElement((LayoutBlock*)a);
    }
    /// <summary>
    /// The map's destructor: the nodes, then the head, then the base destructors.
    /// </summary>
    internal unsafe static void DestroyTreeContainer(TreeContainer* a)
    {
        ClearTree(a);
        FreeTreeNode((NodeAllocator*)((nint)a + 12), (TreeNodeOwner._Node*)*(int*)((nint)a + 24), 1u);
        *(int*)((nint)a + 24) = 0;
        DestroyMapBase((MapBase*)a);
    }
    /// <summary>
    /// use_facet of ctype&lt;char&gt;: the locale's own facet, else the one made earlier, else a new
    /// one from CreateCtypeFacet, which is registered for destruction at module exit.
    /// </summary>
    internal unsafe static CharTypeFacet* GetCtypeFacet(locale* _Loc)
    {
        locale.facet* r;
        InitAtExitModule(0);
        try
        {
            locale.facet* save = ctypeFacetSave;
            uint id;
            fixed (uint* pid = &ctypeFacetId)
            {
                id = GetLocaleId((locale.id*)pid);
            }
            r = GetFacetById(_Loc, id);
            if (r == null)
            {
                if (save == null)
                {
                    CreateCtypeFacet(&save, _Loc);
                    ctypeFacetSave = save;
                    RegisterFacet(save);
                }
                r = save;
            }
        }
        finally
        {
            FinishAtExitModule(0);
        }
        return (CharTypeFacet*)r;
    }
    /// <summary>
    /// Drops the node's reference to its facet and deletes the facet when that was the last one.
    /// </summary>
    internal unsafe static void DestroyFacetNodeValue(_Fac_node* a)
    {
        locale.facet* last = DecrementFacetReference((locale.facet*)*(int*)((nint)a + 4));
        if (last != null)
        {
            DeleteFacet(last);
        }
    }
    /// <summary>
    /// The native DLL side has recorded its process attach (reason 1).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllInitialized()
    {
        return __native_dllmain_reason == 1u;
    }
    /// <summary>
    /// The vcclr side has recorded its process attach (reason 1).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVcclrInitialized()
    {
        return __native_vcclrit_reason == 1u;
    }
    /// <summary>
    /// The load steps, in order. Each sets the state that the unload code and the status checks read.
    /// </summary>
    internal unsafe static void InitializeModule(CrtImplementationDetails.LanguageSupport* a)
    {
        if (AppDomain.CurrentDomain.IsDefaultAppDomain())
        {
            FailDefaultAppDomain(a);
        }
        if (!isDllInitialized)
        {
            SetHandleTarget((ManagedHandle*)a, "The C++ module failed to load during process initialization.\n");
            isDllInitialized = _initatexit_m() != 0;
        }
        SetHandleTarget((ManagedHandle*)a, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        domainInitialized = 1;
        FailUnloadRegistration(a);
    }
    /// <summary>
    /// The default-domain step: the native start, which the process runs once, from the default
    /// domain.
    /// </summary>
    internal static void InitializeDefaultDomain()
    {
        if (__native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initialized;
            isNativeStarted = true;
        }
        isVcclrInitialized = true;
    }
    /// <summary>
    /// Appends pf to the per-domain exit list, doubling the list when it is full. The list pointers
    /// and the entries are stored encoded. Returns 0, or -1 when the list is not set up.
    /// </summary>
    internal unsafe static int _atexit_m_appdomain(delegate*<void> pf)
    {
        int r = -1;
        bool entered = TryEnterLock();
        try
        {
            if (__exit_list_size_app_domain != 0)
            {
                int* begin = (int*)_decode_pointer(__onexitbegin_app_domain);
                int* end = (int*)_decode_pointer(__onexitend_app_domain);
                uint count = (uint)((nint)end - (nint)begin >> 2);
                if (count == __exit_list_size_app_domain)
                {
                    begin = (int*)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(count * 8u)).ToPointer();
                    __exit_list_size_app_domain = count * 2u;
                    end = (int*)((nint)begin + (int)(count * 4u));
                }
                *end = (int)_encode_pointer((void*)pf);
                __onexitbegin_app_domain = _encode_pointer((void*)begin);
                __onexitend_app_domain = _encode_pointer((void*)((nint)end + 4));
                r = 0;
            }
        }
        finally
        {
            if (entered)
            {
                TryExitLock();
            }
        }
        return r;
    }
    internal unsafe static void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }
    internal unsafe static void _exit_callback()
    {
        RunExitList(ref atExitListBegin, ref atExitListEnd, ref atExitListSize);
    }
    /// <summary>
    /// Runs the functions of an exit list, last registered first. The list is marked gone (size 0,
    /// pointers encoded null) first; it is freed, and the lock object use that its set-up took is
    /// dropped, even when a function throws.
    /// </summary>
    internal unsafe static void RunExitList(ref void* encodedBegin, ref void* encodedEnd, ref uint size)
    {
        if (size != 0)
        {
            int* begin = (int*)_decode_pointer(encodedBegin);
            int* end = (int*)_decode_pointer(encodedEnd);
            size = 0;
            encodedBegin = _encoded_null();
            encodedEnd = encodedBegin;
            try
            {
                while ((nint)end > (nint)begin)
                {
                    end = (int*)((nint)end - 4);
                    delegate*<void> pf = (delegate*<void>)_decode_pointer((void*)*end);
                    pf();
                }
            }
            finally
            {
                Marshal.FreeHGlobal((IntPtr)begin);
                ReleaseLock();
            }
        }
    }
    /// <summary>
    /// The clean-up that only the last domain to unload runs.
    /// </summary>
    internal unsafe static void DomainUnloadCleanup()
    {
        RunShutdown(null);
    }
    internal unsafe static object GetLockObject()
    {
        object r = null;
        if (lockHandle != null)
        {
            r = GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
        }
        return r;
    }
    /// <summary>
    /// Stores value in the handle that lockHandle keeps, making the handle first when there is none.
    /// </summary>
    internal unsafe static void SetLockObject(object value)
    {
        if (lockHandle == null)
        {
            lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
        }
        else
        {
            GCHandle t_1 = GCHandle.FromIntPtr(new IntPtr(lockHandle));
            t_1.Target = value;
        }
    }
    internal static void ClearLockObject()
    {
        SetLockObject(null);
    }
    /// <summary>
    /// Throws the module-load exception with the message and its cause.
    /// </summary>
    internal static void ReportFailure(string p0, Exception p1)
    {
        throw new CrtImplementationDetails.ModuleLoadException(p0, p1);
    }
    /// <summary>
    /// Throws an exception that keeps the first cause and the one that came after it.
    /// </summary>
    internal static void ChainException(Exception p0, Exception p1)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("The C++ module failed to load, and its clean-up failed too.\n", p0, p1);
    }
    /// <summary>
    /// Subscribes the handler to the domain's unload and the process's exit.
    /// </summary>
    internal static void RegisterHandler(EventHandler p0)
    {
        AppDomain.CurrentDomain.DomainUnload += p0;
        AppDomain.CurrentDomain.ProcessExit += p0;
    }
}

namespace CrtImplementationDetails
{
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal readonly Exception NestedException;

        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }
}
