/*
 * Drives the module's load and unload sequence directly. LoadNativeModule takes a handle from
 * AllocateHandle, and OnDomainUnload stands in for the domain-unload event. ResetExitGuard and
 * ResetDomainInitialized reopen one-shot guards so that a later load can run. The counters, flags,
 * exit lists and lock are static module state, so each test starts from Native.Unload or
 * Native.Loaded and leaves the guards reopened. Exit callbacks write into the static ran list so
 * that their order can be checked. Further tests cover failure reporting, the shared lock object,
 * GC handles, resolving a method token to a pointer, and the startup-state checks.
 */
using System;
using System.Collections.Generic;
using CrtImplementationDetails;
using Xunit;
using static Native;

public unsafe class StartupTests
{
    /// <summary>
    /// A load stores this text as the handle's target, and a failed load reports it.
    /// </summary>
    private const string UnloadMessage = "The C++ module failed to load during registration for the unload events.\n";
    private static readonly List<string> ran = new List<string>();
    private static void First() => ran.Add("first");
    private static void Second() => ran.Add("second");
    private static void Filler() => ran.Add("filler");
    private static void Last() => ran.Add("last");
    /// <summary>
    /// An exit callback that throws, used to make the clean-up fail.
    /// </summary>
    private static void Throws() => throw new InvalidOperationException("exit function");

    private static LanguageSupport* NewHandle() => Module1.AllocateHandle((LanguageSupport*)Alloc(4));

    [Fact]
    public void LoadAndUnload()
    {
        // The layouts used here assume 4-byte pointers, so the run must be 32-bit.
        Assert.Equal(4, IntPtr.Size);
        Unload();
        LanguageSupport* h = NewHandle();
        int users = Module1.initRefCount;
        Module1.LoadNativeModule(h);
        // A load adds 2 to initRefCount, and the unload below brings it back to users.
        Assert.Equal(users + 2, Module1.initRefCount);
        Assert.Equal(1, Module1.initializedDomainCount);
        Assert.Equal(1, Module1.domainInitialized);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        Assert.True(Module1.isNativeStarted && Module1.isDllInitialized && Module1.isVcclrInitialized);
        // Both exit lists start with 32 slots.
        Assert.Equal(32u, Module1.atExitListSize);
        Assert.Equal(32u, Module1.__exit_list_size_app_domain);
        Assert.True(Module1.HasLockObject());
        Assert.Equal(UnloadMessage, Module1.GetHandleTarget((ManagedHandle*)h));

        ran.Clear();
        Module1._AtModuleExit_m(&First);
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(new[] { "first" }, ran);
        Assert.Equal(0, Module1.initializedDomainCount);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
        Assert.False(Module1.isNativeStarted || Module1.isDllInitialized || Module1.isVcclrInitialized);
        // Both exit lists are sized 0 after unload.
        Assert.Equal(0u, Module1.__exit_list_size_app_domain + Module1.atExitListSize);
        Assert.Equal(users, Module1.initRefCount);
        // Only the first notification does the work.
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.initializedDomainCount);
        Module1.ResetExitGuard();
        Module1.ResetDomainInitialized();
        // The guards are reopened, but the count is already 0, so it stays at 0 and does not go
        // below.
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.initializedDomainCount);
        Module1.FreeHandle(h);
        // FreeHandle zeroes the handle's word.
        Assert.Equal(0, Word(h, 0));
    }

    [Fact]
    public void LastDomainCleansUp()
    {
        Unload();
        LanguageSupport* h = NewHandle();
        Module1.LoadNativeModule(h);
        // A second domain's load raises the count that the domains share.
        Module1.initializedDomainCount++;
        // The unload lowers the count from 2 to 1, and the native state stays up for the remaining
        // domain.
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(1, Module1.initializedDomainCount);
        Assert.True(Module1.isNativeStarted && Module1.isDllInitialized);
        // The exit guard blocks a repeat until it is reset.
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(1, Module1.initializedDomainCount);
        Module1.ResetExitGuard();
        // Once the guard is reset, the last domain's unload brings the count to 0 and shuts the
        // native state down.
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.initializedDomainCount);
        Assert.False(Module1.isNativeStarted || Module1.isDllInitialized);
        Module1.ResetExitGuard();
        Module1.ResetDomainInitialized();
    }

    [Fact]
    public void FailedLoad()
    {
        Unload();
        // A load that fails before it raised the domain count does not lower it.
        var unset = (LanguageSupport*)Alloc(4);
        // A zeroed handle makes the load throw.
        Assert.Throws<InvalidOperationException>(() => Module1.LoadNativeModule(unset));
        Assert.Equal(0, Module1.initializedDomainCount);

        // The clean-up of a failed load undoes the load; a failure in it keeps both causes.
        LanguageSupport* h = NewHandle();
        Module1.LoadNativeModule(h);
        Module1._AtModuleExit_m(&Throws);
        var cause = new Exception("step");
        // ReleaseOnFailure throws a wrapper: InnerException is the original cause and
        // NestedException is what the exit callback threw. The count and the exit list are still
        // torn down.
        var chained = Assert.Throws<ModuleLoadExceptionHandlerException>(() => Module1.ReleaseOnFailure(h, cause));
        Assert.Same(cause, chained.InnerException);
        Assert.Equal("exit function", chained.NestedException.Message);
        Assert.Equal(0, Module1.initializedDomainCount);
        Assert.Equal(0u, Module1.__exit_list_size_app_domain);
        // ReportFailure throws with the handle's stored message and keeps the cause as the inner
        // exception.
        var failure = Assert.Throws<ModuleLoadException>(() => Module1.ReportFailure(Module1.GetHandleTarget((ManagedHandle*)h), cause));
        Assert.Equal(UnloadMessage, failure.Message);
        Assert.Same(cause, failure.InnerException);
        Module1.ResetExitGuard();
        Module1.ResetDomainInitialized();
    }

    [Fact]
    public void ExitListsRunLastFirst()
    {
        Loaded();
        ran.Clear();
        // A successful registration returns 0.
        Assert.Equal(0, Module1._atexit_m_appdomain(&First));
        Assert.Equal(0, Module1._atexit_m_appdomain(&Second));
        // More than the 32 entries the list starts with: it grows.
        for (int i = 0; i < 40; i++) Module1._atexit_m_appdomain(&Filler);
        Module1._atexit_m_appdomain(&Last);
        // 43 entries exceed 32 slots, so the list is 64 slots long.
        Assert.Equal(64u, Module1.__exit_list_size_app_domain);
        // Callbacks run in reverse order of registration: last, then the 40 fillers, then second,
        // then first.
        Module1.RunAppExitCallback();
        Assert.Equal(43, ran.Count);
        Assert.Equal(new[] { "last", "filler" }, ran.GetRange(0, 2));
        Assert.Equal(new[] { "second", "first" }, ran.GetRange(41, 2));
        // The list is gone: nothing more can be registered, and nothing runs twice.
        Assert.Equal(-1, Module1._atexit_m_appdomain(&First));
        Module1.RunAppExitCallback();
        Assert.Equal(43, ran.Count);
        Unload();
    }

    [Fact]
    public void SharedLockObject()
    {
        Unload();
        // With no lock object, TryEnterLock fails.
        Assert.False(Module1.HasLockObject());
        Assert.False(Module1.TryEnterLock());
        Assert.True(Module1.InitializeLock());
        object shared = Module1.GetLockObject();
        // A second InitializeLock returns the same object and adds a second user.
        Assert.True(Module1.InitializeLock());
        Assert.Same(shared, Module1.GetLockObject());
        Assert.True(Module1.GetLockHandle() is System.Runtime.InteropServices.GCHandle);
        Assert.True(Module1.TryEnterLock());
        Assert.True(System.Threading.Monitor.IsEntered(shared));
        Assert.True(Module1.TryExitLock());
        // One of the two users is released, so the object remains.
        Module1.ReleaseLock();
        Assert.True(Module1.HasLockObject());
        // Cleared when the count returns to zero; the next user gets a new object.
        Module1.ReleaseLock();
        Assert.False(Module1.HasLockObject());
        // EnsureLockObject makes a new object and takes a user, which the final ReleaseLock
        // returns.
        Module1.EnsureLockObject();
        Assert.NotSame(shared, Module1.GetLockObject());
        Module1.ReleaseLock();
    }

    [Fact]
    public void FailureMessageHandle()
    {
        var h = (ManagedHandle*)Alloc(4);
        // A new GC handle has a null target.
        Module1.AllocateGcHandle(h);
        Assert.Null(Module1.GetHandleTarget(h));
        Module1.SetHandleTarget(h, "message");
        // The collection checks that the handle keeps its string alive.
        GC.Collect();
        Assert.Equal("message", Module1.GetHandleTarget(h));
        Module1.FreeGcHandle(h);
        Assert.Equal(0, Word(h, 0));
    }

    private static int Answer() => 42;

    [Fact]
    public void MethodToken()
    {
        // Sets the error code to 77 for the resolved method to return.
        Module1.setLastError(77, null);
        int token = typeof(Module1).GetMethod("lastErrorCode", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
        // The metadata token of the private lastErrorCode is resolved to a function pointer, and
        // calling it returns 77.
        delegate*<void*> code = Module1.ResolveMethodPointer((delegate*<void*>)token);
        Assert.Equal(77, (int)code());
        Module1.clearError();
    }

    [Fact]
    public void StatusChecks()
    {
        Unload();
        try
        {
            // Pending unless a DllMain reason of 0 or 1 is recorded without a vcclrit reason.
            Assert.True(Module1.IsNativeStartupPending());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.IsNativeStartupPending());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.IsNativeStartupPending());
            Module1.__native_dllmain_reason = 0;
            Module1.__native_vcclrit_reason = 1;
            Assert.True(Module1.IsNativeStartupPending());

            // Running natively, not yet loaded here: the load is still needed, until it ran.
            Module1.__native_dllmain_reason = 1;
            Assert.True(Module1.IsNativeRunning());
            // The value that the finally block restores.
            Module1.__native_dllmain_reason = uint.MaxValue;
            Assert.True(Module1.IsNativeRunning());
            LanguageSupport* h = NewHandle();
            Module1.LoadNativeModule(h);
            // After a load in this domain, the module no longer reports native running, whatever
            // the reason value.
            Assert.False(Module1.IsNativeRunning());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.IsNativeRunning());
        }
        finally
        {
            // Both reasons are reset and the module unloaded so that later tests start from the
            // same state.
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
            Unload();
        }
    }
}
