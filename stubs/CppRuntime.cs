// Stand-in for the C++ runtime that the C++/CLI build of Module1 links against (MSVC's CRT, STL and
// C++/CLI support), which cannot be had outside Windows. It holds only the members Module1 calls, each
// with the smallest body its callers need; most of those callers reach KERNEL32 and the CRT by
// DllImport and cannot run here: they only build.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static bool defaultDomainInitialized;
    internal static bool nativeStartupInitialized;
    internal static bool nativeStartedByModule;
    internal static bool notUserSpecifiedDllMain;
    internal static int appDomainCount;

    // the process-wide exit list: begin, end, size
    internal static delegate*<void>* __onexitbegin_m;
    internal static delegate*<void>* __onexitend_m;
    internal static ulong __exit_list_size_m;

    // no DllMain under way
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDefaultDomain() => AppDomain.CurrentDomain.IsDefaultAppDomain();

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NativeProgressFinished() => nativeProgress == Progress.Finished;

    // the string holds exactly the NUL-terminated chars of _Right
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringEquals(std.wstring* _Left, char* _Right)
    {
        ulong _Right_size = 0UL;
        while (_Right[_Right_size] != '\0')
        {
            _Right_size++;
        }
        char* _Ptr = _Left->_Myres > 7UL ? _Left->_Bx._Ptr : _Left->_Bx._Buf;
        return ViewsEqual(_Ptr, _Left->_Mysize, _Right, _Right_size);
    }

    internal static int CompareChars(char* _First1, char* _First2, ulong _Count)
    {
        for (ulong i = 0UL; i < _Count; i++)
        {
            if (_First1[i] != _First2[i])
            {
                return _First1[i] < _First2[i] ? -1 : 1;
            }
        }
        return 0;
    }

    internal static void ThrowCountTooLarge()
    {
        throw new OverflowException("The count is too large.");
    }

    // a large block: 4096 bytes or more
    internal static void* AllocateLarge(ulong _Bytes) => (void*)Marshal.AllocHGlobal((IntPtr)(long)_Bytes);

    // frees the heap buffer, as AllocateChars took it, and leaves the string empty
    internal static void FreeString(std.wstring* self)
    {
        if (self->_Myres > 7UL)
        {
            ulong _Bytes = (self->_Myres + 1UL) * 2UL;
            if (_Bytes >= 4096UL)
            {
                Marshal.FreeHGlobal((IntPtr)self->_Bx._Ptr);
            }
            else
            {
                delete(self->_Bx._Ptr, _Bytes);
            }
        }
        self->_Mysize = 0UL;
        self->_Myres = 7UL;
        self->_Bx._Buf[0] = '\0';
    }

    internal static void CopyString(std.wstring* self, std.wstring* _Right)
    {
        ulong _Size = _Right->_Mysize;
        char* _Src = _Right->_Myres > 7UL ? _Right->_Bx._Ptr : _Right->_Bx._Buf;
        if (_Size <= 7UL)
        {
            CopyChars(self->_Bx._Buf, _Src, _Size + 1UL);
        }
        else
        {
            ulong _Capacity = _Size;
            char* _Ptr = AllocateForCapacityPlusOne((std.allocator*)self, &_Capacity);
            CopyChars(_Ptr, _Src, _Size + 1UL);
            self->_Bx._Ptr = _Ptr;
            self->_Myres = _Capacity;
        }
        self->_Mysize = _Size;
    }

    internal static void InitializeModule(LanguageSupport* handle)
    {
        InitializeDefaultDomain(handle);
        RegisterUnloadEvents(handle);
        moduleInitialized = 1;
    }

    internal static void InitializeProcessExitList()
    {
        _initatexit_m();
    }

    internal static void ExitLastDomain()
    {
        DomainExitCallback(null);
    }

    internal static void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    internal static void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m);
    }

    // calls an exit list last first, then frees it
    internal static void RunExitList(ref delegate*<void>* _Begin, ref delegate*<void>* _End)
    {
        if (_Begin == null)
        {
            return;
        }
        // Entries are called as stored, without decoding each one and without skipping null ones.
        // The CRT's exit list differs: it decodes each entry and skips cleared ones.
        delegate*<void>* _First = (delegate*<void>*)DecodePointer(_Begin);
        delegate*<void>* _Last = (delegate*<void>*)DecodePointer(_End);
        while (_Last > _First)
        {
            (*--_Last)();
        }
        Marshal.FreeHGlobal((IntPtr)_First);
        _Begin = null;
        _End = null;
    }

    internal static void StoreTlsObject(object value)
    {
        fiberLocalHandle = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));
    }

    internal static object GetTlsObject() => fiberLocalHandle == null ? null : GCHandle.FromIntPtr((IntPtr)fiberLocalHandle).Target;

    internal static void FreeTlsObject()
    {
        if (fiberLocalHandle != null)
        {
            GCHandle.FromIntPtr((IntPtr)fiberLocalHandle).Free();
            fiberLocalHandle = null;
        }
    }

    internal static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
    {
        byte* _Ptr = (byte*)ptr + size * count;
        // No destructor call is guarded here, so a throwing destructor leaves the remaining
        // elements undestroyed. The CRT's __ehvec_dtor goes on to destroy the rest.
        while (count-- > 0UL)
        {
            _Ptr -= size;
            destructor(_Ptr);
        }
    }
}

internal enum Progress
{
    NotStarted,
    Started,
    Finished
}

internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}

// holds the GCHandle of the module's error message
internal unsafe struct ErrorMessageHandle
{
    internal void* _handle;
}

internal struct LanguageSupport
{
    internal ErrorMessageHandle _handle;
}

internal class ThisModule
{
}

internal sealed class ModuleUninitializer
{
    internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    // DomainUnload itself guards against a second call
    internal void AddHandler(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }
}

internal class ModuleLoadException : Exception
{
    internal ModuleLoadException(string message) : base(message)
    {
    }

    internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    internal Exception NestedException { get; }

    internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
    {
        NestedException = nestedException;
    }
}

namespace std
{
    // std::wstring: its chars inline while they fit in 8, else on the heap
    internal struct wstring
    {
        internal _Wrap_alloc._Bxty _Bx;
        internal ulong _Mysize;
        internal ulong _Myres;
    }

    internal struct _Wrap_alloc
    {
        [StructLayout(LayoutKind.Explicit)]
        internal unsafe struct _Bxty
        {
            [FieldOffset(0)]
            internal fixed char _Buf[8];
            [FieldOffset(0)]
            internal char* _Ptr;
        }
    }

    internal struct _String_val
    {
    }

    internal struct allocator
    {
    }

    internal struct _Proxy_allocator
    {
    }

    internal struct exception_ptr
    {
    }

    internal struct _Container_base0
    {
    }

    internal struct _Fake_allocator
    {
    }

    internal struct _Iterator_base12
    {
    }

    internal struct _Fake_proxy_ptr_impl
    {
    }
}

namespace msclr.interop.details
{
    internal unsafe struct char_buffer
    {
        internal sbyte* _ptr;
    }
}

namespace d
{
    internal struct __clr_placement_new_t
    {
    }
}

namespace e
{
    internal struct __clr_placement_new_t
    {
    }
}
