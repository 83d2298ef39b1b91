using System;
using System.Runtime.InteropServices;
using CrtImplementationDetails;
using std;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Memory and module set-up that the tests share.
internal static unsafe class Native
{
    public static byte* Alloc(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        Module1.memset(p, 0, (uint)size);
        return p;
    }

    // A C string the module's malloc owns, as its helpers expect.
    public static sbyte* Text(string text)
    {
        IntPtr hglobal = Marshal.StringToHGlobalAnsi(text);
        sbyte* r = (sbyte*)Module1.malloc((uint)text.Length + 1);
        Module1.strcpy(r, (sbyte*)hglobal);
        Marshal.FreeHGlobal(hglobal);
        return r;
    }

    // A std::string, through the C++ library's constructor from chars.
    public static LayoutBlock* String(string text, LayoutBlock* at = null)
    {
        if (at == null) at = (LayoutBlock*)Alloc(28);
        sbyte* chars = Text(text);
        Module1.ConstructElementFromChars(at, chars);
        Module1.free(chars);
        return at;
    }

    public static string Read(LayoutBlock* s) => new string(Module1.GetElementData(s));

    // A container whose first word holds its aux object, which points back at it.
    public static T* Container<T>(int size) where T : unmanaged
    {
        byte* c = Alloc(size);
        _Aux_cont* aux = Module1.AllocateAuxStorage(null, 1);
        Module1.SetAuxContainer(aux, (_Container_base_aux*)c);
        *(int*)c = (int)aux;
        return (T*)c;
    }

    public static int Word(void* p, int offset) => *(int*)((byte*)p + offset);

    private static LanguageSupport* handle;

    // The module loaded into this domain, as its start-up does it; again after a test unloaded it.
    public static LanguageSupport* Loaded()
    {
        if (handle == null) handle = Module1.AllocateHandle((LanguageSupport*)Alloc(4));
        if (Module1.__exit_list_size_app_domain == 0) Module1.LoadNativeModule(handle);
        return handle;
    }

    // The unload the domain's event does, with the guards reopened for a later load.
    public static void Unload()
    {
        while (Module1.initializedDomainCount > 0)
        {
            Module1.OnDomainUnload(null, EventArgs.Empty);
            Module1.ResetExitGuard();
        }
        Module1.ResetDomainInitialized();
    }
}
