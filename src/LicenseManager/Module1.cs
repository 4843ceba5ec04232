using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Threading;
using WpfApp;

internal unsafe partial class Module1
{
    [FixedAddressValueType]
    internal static int exitHandlerCalled;
    [FixedAddressValueType]
    internal static Progress vtablesProgress;
    [FixedAddressValueType]
    internal static Progress perAppDomainProgress;
    [FixedAddressValueType]
    internal static int moduleInitialized;
    [FixedAddressValueType]
    internal static bool languageServicesReady;
    [FixedAddressValueType]
    internal static Progress nativeProgress;
    [FixedAddressValueType]
    internal static Progress perProcessProgress;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static void* fiberLocalHandle;

    [FixedAddressValueType]
    internal static int tlsRefCount;

    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern void* EncodePointer(void* _Ptr);

    [DllImport("#21833", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* AllocateArray(ulong p0);

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int wcsncpy_s(char* p0, ulong p1, char* p2, ulong p3);

    [DllImport("#14584", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WritePrivateProfileStringW(char* p0, char* p1, char* p2, char* p3);

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void GetLocalTime(_SYSTEMTIME* p0);

    [DllImport("shlwapi.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PathFileExistsW(char* p0);

    [DllImport("shell32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SHCreateDirectory(HWND__* p0, char* p1);

    [DllImport("shlwapi.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PathIsDirectoryW(char* p0);

    [DllImport("msomain.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint SetNamedSecurityInfoW(char* p0, _SE_OBJECT_TYPE p1, uint p2, void* p3, void* p4, _ACL* p5, _ACL* p6);

    [DllImport("msomain.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint SetEntriesInAclW(uint p0, _EXPLICIT_ACCESS_W* p1, _ACL* p2, _ACL** p3);

    [DllImport("msomain.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void BuildExplicitAccessWithNameW(_EXPLICIT_ACCESS_W* p0, char* p1, uint p2, _ACCESS_MODE p3, uint p4);

    [DllImport("msomain.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetNamedSecurityInfoW(char* p0, _SE_OBJECT_TYPE p1, uint p2, void** p3, void** p4, _ACL** p5, _ACL** p6, void** p7);

    [DllImport("advapi32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int LookupAccountNameW(char* p0, char* p1, void* p2, uint* p3, char* p4, uint* p5, _SID_NAME_USE* p6);

    [DllImport("msomain.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetUserNameW(char* p0, uint* p1);

    [DllImport("advapi32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int AdjustTokenPrivileges(void* p0, int p1, _TOKEN_PRIVILEGES* p2, uint p3, _TOKEN_PRIVILEGES* p4, uint* p5);

    [DllImport("ole32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CloseHandle(void* p0);

    [DllImport("advapi32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int LookupPrivilegeValueW(char* p0, char* p1, _LUID* p2);

    [DllImport("msomain.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* GetCurrentProcess();

    [DllImport("advapi32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int OpenProcessToken(void* p0, uint p1, void** p2);

    [DllImport("glmclient.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glmClientProfileFree(void* p0);

    [DllImport("glmclient.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glmClientProfileGet(void* p0, char* p1, char* p2, char* p3, char* p4);

    [DllImport("glmclient.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool glmClientProfileOpen(void** p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetShortPathNameW(char* p0, char* p1, uint p2);

    [DllImport("shell32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SHGetPathFromIDListW(_ITEMIDLIST* p0, char* p1);

    [DllImport("shell32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SHGetSpecialFolderLocation(HWND__* p0, int p1, _ITEMIDLIST** p2);

    [DllImport("#13939", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FreeArray(void* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("#14166", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void NativeAnsiCall(sbyte* p0);

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("#14134", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* @new(ulong p0);

    [DllImport("vcruntime140.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("C:\\Windows\\system32\\msvcp140.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __ExceptionPtrCopy(void* p0, void* p1);

    [DllImport("C:\\Windows\\system32\\msvcp140.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __ExceptionPtrDestroy(void* p0);

    [DllImport("#13940", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FreeSized(void* p0, ulong p1);

    [DllImport("#14189", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void* p0, ulong p1);

    [DllImport("C:\\Windows\\system32\\msvcp140.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("C:\\Windows\\system32\\msvcp140.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int _wcsicmp(char* p0, char* p1);

    [DllImport("#14586", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CopyFileW(char* p0, char* p1, int p2);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);

    [DllImport("vcruntime140.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("#13934", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* _getFiberPtrId();

    [DllImport("#14080", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("KERNEL32.DLL", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [DllImport("CppBridge.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("C:\\Windows\\system32\\ucrtbase.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** __current_exception_context();

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("msvcrt_nomangle.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** __current_exception();
    internal static uint GetPrivateProfileString(char* lpAppName, char* lpKeyName, char* lpDefault, char* lpReturnedString, uint nSize, char* lpFileName) => GetPrivateProfileStringW(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);

    internal static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists) => CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);

    internal static void* operator_new(ulong _Size, void* _Where) => _Where;

    internal static long MaxLongValue() => long.MaxValue;

    internal static void DestroyExceptionPtr(std.exception_ptr* self) => __ExceptionPtrDestroy(self);

    internal static void* AllocateBytes(ulong _Bytes) => @new(_Bytes);

    internal static void OrphanAll(std._Container_base0* self)
    {
    }

    internal static void SwapProxyAndIterators(std._Container_base0* self, std._Container_base0* A_0)
    {
    }

    internal static void AllocProxy(std._Container_base0* self, std._Fake_allocator* A_0)
    {
    }

    internal static std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* self, std._Iterator_base12* _Right) 
    {
        *(long*)self = *(long*)_Right;
        return self;
    }

    internal static std._Fake_proxy_ptr_impl* InitFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* A_0, std._Container_base0* A_1) => self;

    internal static void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
    {
    }

    internal static string getInfoFromXml(string filePath, string strParNode, string findID, string defaultValue)
    {
        if (!File.Exists(filePath))
        {
            string result = defaultValue;
            return result;
        }

        XmlDocument val = new XmlDocument();
        val.XmlResolver = null;
        val.Load(filePath);
        XmlNode val2 = val.SelectSingleNode("/String/" + strParNode);
        if (val2 != null)
        {
            foreach (XmlNode childNode in val2.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element && childNode.Name == "Var")
                {
                    if (childNode.Attributes["id"] == null)
                    {
                        continue;
                    }

                    string text = childNode.Attributes["id"].Value;
                    string innerText = childNode.InnerText;
                    if (!string.IsNullOrEmpty(text) && string.Equals(text, findID, StringComparison.OrdinalIgnoreCase))
                    {
                        return innerText;
                    }
                }
            }
        }

        return defaultValue;
    }

    internal static TrialInfo getTaialInfo(string strFileName)
    {
        string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        TrialInfo trialInfo = new TrialInfo();
        string filePath = Path.Combine(directoryName, "skin", strFileName + ".xml");
        trialInfo.bINeedWnd = int.Parse(getInfoFromXml(filePath, "trialInfo", "isNeedWnd", "1")) != 0;
        trialInfo.strTrialImage = getInfoFromXml(filePath, "trialInfo", "trialImage", "Background_CHN.bmp");
        trialInfo.bDayTrialWnd = int.Parse(getInfoFromXml(filePath, "trialInfo", "dayTrialWnd", "1")) != 0;
        trialInfo.bHasVersion = int.Parse(getInfoFromXml(filePath, "trialInfo", "hasVersion", "1")) != 0;
        trialInfo.strTrialXML = getInfoFromXml(filePath, "trialInfo", "trialWndXML", "trialwnd.xml");
        return trialInfo;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool getPluginLicenseInfo(string strFileName)
    {
        string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "skin", strFileName + ".xml");
        return getInfoFromXml(path, "pluginLicenseInfo", "alwaysNeedActiveWnd", "0") != "0";
    }

    internal static int LmActivateLicenseEx(HWND__* hwndParent, char* pszName, char* pszLang, char* pszEdition, int nVersion, [MarshalAs(UnmanagedType.U1)] bool bRegister, LicenseInfo* pLicenseInfo, ProductData* pluginData, int dataSize, char* selProduct) => LmActivateLicenseCustom(hwndParent, pszName, pszLang, pszEdition, nVersion, bRegister, pLicenseInfo, pluginData, dataSize, selProduct);

    internal static int LmActivateLicenseCustom(HWND__* hwndParent, char* pszName, char* pszLang, char* pszEdition, int nVersion, [MarshalAs(UnmanagedType.U1)] bool bRegister, LicenseInfo* pLicenseInfo, ProductData* pluginData, int dataSize, char* selProduct)
    {
        void* pProfile = null;
        bool bOpened = glmClientProfileOpen(&pProfile);
        if (bOpened)
        {
            glmClientProfileGet(pProfile, pszName, pszEdition, pszLang, selProduct);
            glmClientProfileFree(pProfile);
        }

        string strName = new string(pszName);
        if (bOpened && !getPluginLicenseInfo(strName))
        {
            return 0;
        }

        if (getTaialInfo(strName).bINeedWnd)
        {
            LmWarningTipWnd(hwndParent);
        }

        return 1;
    }

    internal static int LmRentEx() => 0;

    internal static int LmCheckRent() => 0;

    internal static int LmWndQuit() => 0;

    internal static int LmNetLicenseOperateEx() => 0;

    internal static int LmWarningTipWnd(HWND__* hwndParent) => PublicApi.ShowExpiredTips(new IntPtr(hwndParent));

    internal static sbyte* DetachBuffer(msclr.interop.details.char_buffer* self)
    {
        sbyte* result = *(sbyte**)self;
        *(long*)self = 0L;
        return result;
    }

    internal static sbyte* GetBuffer(msclr.interop.details.char_buffer* self) => *(sbyte**)self;

    internal static void FreeBuffer(msclr.interop.details.char_buffer* self)
    {
        FreeArray(*(void**)self);
    }

    internal static msclr.interop.details.char_buffer* InitBuffer(msclr.interop.details.char_buffer* self, ulong _size)
    {
        *(void**)self = AllocateArray(_size);
        return self;
    }

    internal static std.wstring* AssignString(std.wstring* self, std.wstring* _Right) 
    {
        if (self != _Right) 
        {
            FreeString(self);
            CopyString(self, _Right);
        }
        return self;
    }

    internal static void DestroyStringVal(std._String_val* self)
    {
    }

    internal static void DestroyWrapAlloc(std._Wrap_alloc* self)
    {
    }

    internal static std.allocator* GetStringAllocator(std.wstring* self) => (std.allocator*)self;

    internal static std.allocator* GetStringAllocatorConst(std.wstring* self) => (std.allocator*)self;

    internal static void ClearBuffer(std._Wrap_alloc._Bxty* self)
    {
    }

    internal static std.allocator* AssignAllocator(std.allocator* self, std.allocator* _Al) => self;

    [SpecialName]
    internal static std.allocator* AssignWrappedAllocator(std.allocator* self, std.allocator* A_0) => self;

    internal static std.allocator* GetValAllocator(std._String_val* self) => (std.allocator*)self;

    internal static std.allocator* GetValAllocatorConst(std._String_val* self) => (std.allocator*)self;

    internal static void SwapStrings(std.wstring* self, std.wstring* _Right)
    {
    }

    internal static void ConstructWrapAlloc(std._Wrap_alloc* self)
    {
    }

    internal static void AssignChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    internal static ulong* MaxOf(ulong* _Left, ulong* _Right) => *_Left >= *_Right ? _Left : _Right;

    internal static char* CopyChars(char* _First1, char* _First2, ulong _Count) 
    {
        memmove(_First1, _First2, _Count * 2UL);
        return _First1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NotEqual(std.wstring* _Left, char* _Right) => !StringEquals(_Left, _Right);

    internal static std.wstring* ForwardString(std.wstring* _Val) => _Val;

    internal static void SwapAllocators(std.allocator* _Left, std.allocator* _Right)
    {
    }

    internal static std.allocator* ForwardAllocator(std.allocator* _Arg) => _Arg;

    internal static ulong CheckLength(ulong _Len) => _Len;

    internal static void ResetPointer(char** _Obj) 
    {
    }

    internal static void SetPointer(char** _Obj, char** s) 
    {
        *_Obj = *s;
    }

    internal static char* Unfancy(char* _Ptr) => _Ptr;

    internal static std._Wrap_alloc* ForwardWrapAlloc(std._Wrap_alloc* _Val) => _Val;

    internal static std._Wrap_alloc* PassWrapAlloc(std._Wrap_alloc* _Val) => _Val;

    [SpecialName]
    internal static std._Proxy_allocator* AssignProxyAllocator(std._Proxy_allocator* self, std._Proxy_allocator* A_0) => self;

    internal static ulong StringMaxSize(std.wstring* self) => 9223372036854775806UL;

    internal static std.allocator* MoveAllocator(std.allocator* s) => s;

    internal static ulong AllocatorMaxSize(std.allocator* A_0) => long.MaxValue;

    internal static char* DerefPointer(char** _It) => *_It;

    internal static std.wstring* ForwardStringRef(std.wstring* s) => s;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqual(std.wstring* _Left, char* _Right) => StringEquals(_Left, _Right);

    internal static std.allocator* ForwardAllocatorRef(std.allocator* _Arg) => _Arg;

    internal static char* AllocateForCapacityPlusOne(std.allocator* _Al, ulong* _Capacity) 
    {
        *(long*)_Capacity = *(long*)_Capacity + 1;
        ulong _Newcapacity = (ulong)*(long*)_Capacity;
        char* result = AllocateChars(_Al, _Newcapacity);
        *(long*)_Capacity = *(long*)_Capacity - 1;
        return result;
    }

    internal static void StorePointer(char** _Obj, char** s) 
    {
        *_Obj = *s;
    }

    internal static char** PassPointer(char** _Val) => _Val;

    internal static char** ForwardPointer(char** _Arg) => _Arg;

    internal static ulong* MinOf(ulong* _Left, ulong* _Right) => *_Right >= *_Left ? _Left : _Right;

    internal static void DestroyRange(char** _First, char** _Last)
    {
    }

    internal static char* AllocateCount(std.allocator* _Al, ulong* _Count) => AllocateChars(_Al, *_Count);

    internal static char** ForwardPointerRef(char** _Arg) => _Arg;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ViewsEqual(char* _Left, ulong _Left_size, char* _Right, ulong _Right_size) => _Left_size == _Right_size && CompareChars(_Left, _Right, _Left_size) == 0;

    internal static char* AllocateChars(std.allocator* _Al, ulong _Count) 
    {
        if (_Count > long.MaxValue) 
        {
            ThrowCountTooLarge();
        }
        ulong _Bytes = _Count * 2UL;
        return (char*)(_Bytes >= 4096UL ? AllocateLarge(_Bytes) : _Bytes != 0UL ? @new(_Bytes) : null);
    }

    internal static std.allocator* ForwardAllocatorArg(std.allocator* _Arg) => _Arg;

    internal static void* AllocateAligned(ulong _Bytes) => _Bytes >= 4096UL ? AllocateLarge(_Bytes) : _Bytes != 0UL ? @new(_Bytes) : null;

    internal static ulong ByteCountFor(ulong _Count) 
    {
        if (_Count > long.MaxValue) 
        {
            ThrowCountTooLarge();
        }
        return _Count * 2UL;
    }

    internal static void* @new(ulong __unnamed000, void* _Where, d.__clr_placement_new_t __unnamed002) 
    {
        return _Where;
    }

    internal static void* @new(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002) 
    {
        return _Where;
    }

    internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException) 
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadException(string errorMessage) 
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadException(string errorMessage, Exception innerException) 
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void AddUninitializer(EventHandler handler) 
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code() 
    {
        uint _reason = __scrt_native_dllmain_reason;
        switch (_reason) 
        {
        case 0U:
        case 1U:
            return false;
        }
        return true;
    }

    [SecuritySafeCritical]
    internal static unsafe int UnpinStub(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NotUserSpecifiedDllMain() 
    {
        return IsDefaultDomain() && !defaultDomainInitialized || NativeProgressFinished() && !nativeStartupInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NotUserSpecifiedDllMainFlag() => notUserSpecifiedDllMain;

    internal static void ResetModuleInitialized()
    {
        moduleInitialized = 0;
    }

    internal static void ResetExitHandlerCalled()
    {
        exitHandlerCalled = 0;
    }

    internal static void ResetLanguageServicesReady()
    {
        languageServicesReady = false;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = Progress.NotStarted;
    }

    internal static void ResetVtablesProgress()
    {
        vtablesProgress = Progress.NotStarted;
    }

    internal static void ResetPerProcessProgress()
    {
        perProcessProgress = Progress.NotStarted;
    }

    internal static void ResetPerAppDomainProgress()
    {
        perAppDomainProgress = Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultDomain(LanguageSupport* handle)
    {
        SetErrorMessage((ErrorMessageHandle*)handle, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeProcessExitList();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(LanguageSupport* handle)
    {
        SetErrorMessage((ErrorMessageHandle*)handle, "The C++ module failed to load during registration for the unload events.\n");
        AddUninitializer(new EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunExitCallbacks()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int DomainExitCallback(void* cookie)
    {
        _exit_callback();
        defaultDomainInitialized = false;
        if (nativeStartedByModule)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            nativeStartedByModule = false;
        }
        nativeStartupInitialized = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void DomainUnload(object A_0, EventArgs A_1)
    {
        if (moduleInitialized != 0 && Interlocked.Exchange(ref exitHandlerCalled, 1) == 0)
        {
            var isLast = Interlocked.Decrement(ref appDomainCount) == 0;
            RunExitCallbacks();
            if (isLast)
            {
                ExitLastDomain();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void Cleanup(LanguageSupport* handle, Exception innerException)
    {
        try
        {
            bool isLast = Interlocked.Decrement(ref appDomainCount) == 0;
            RunExitCallbacks();
            if (isLast)
            {
                ExitLastDomain();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadException(innerException, nestedException);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* CreateHandle(LanguageSupport* result)
    {
        AllocateHandle((ErrorMessageHandle*)result);
        return result;
    }

    [SecurityCritical]
    internal static unsafe void DestroyHandle(LanguageSupport* handle)
    {
        ReleaseHandle((ErrorMessageHandle*)handle);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Initialize(LanguageSupport* handle)
    {
        bool _managedhandleinitialized = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((ErrorMessageHandle*)handle, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref appDomainCount);
                _managedhandleinitialized = true;
            }
            InitializeModule(handle);
        }
        catch (Exception innerException)
        {
            if (_managedhandleinitialized)
            {
                Cleanup(handle, innerException);
            }
            ThrowLoadException(GetErrorMessage((ErrorMessageHandle*)handle), innerException);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string GetErrorMessage(ErrorMessageHandle* handle)
    {
        nint p = new IntPtr(*(long*)handle);
        return (string)((GCHandle)p).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* handle, string errorMessage)
    {
        nint p = new IntPtr(*(long*)handle);
        GCHandle handle2 = (GCHandle)p;
        handle2.Target = errorMessage;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseHandle(ErrorMessageHandle* handle)
    {
        nint p = new IntPtr(*(long*)handle);
        GCHandle handle2 = (GCHandle)p;
        handle2.Free();
        *(long*)handle = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ErrorMessageHandle* AllocateHandle(ErrorMessageHandle* result)
    {
        nint p = (nint)GCHandle.Alloc(null);
        *(long*)result = (long)p;
        return result;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetFiberLocal()
    {
        if (fiberLocalHandle != null)
        {
            nint p = new IntPtr(fiberLocalHandle);
            return GCHandle.FromIntPtr(p);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetFiberLocal(object value)
    {
        fiberLocalHandle = null;
        StoreTlsObject(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TlsInitialized()
    {
        return GetTlsObject() != null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void InitTlsObject()
    {
        if (!TlsInitialized())
        {
            SetFiberLocal(new object());
            tlsRefCount = 0;
        }
        tlsRefCount = tlsRefCount + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseTlsObject()
    {
        tlsRefCount = tlsRefCount - 1;
        if (tlsRefCount == 0)
        {
            FreeTlsObject();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterTlsLock()
    {
        Monitor.Enter(GetTlsObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitTlsLock()
    {
        Monitor.Exit(GetTlsObject());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterTlsLock()
    {
        bool result = false;
        if (TlsInitialized())
        {
            EnterTlsLock();
            result = true;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitTlsLock()
    {
        bool result = false;
        if (TlsInitialized())
        {
            ExitTlsLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireTls()
    {
        InitTlsObject();
        return TlsInitialized();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseTls()
    {
        ReleaseTlsObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (AcquireTls() == expected)
        {
            nint _Ptr = Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)EncodePointer((void*)_Ptr);
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32UL;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool expected = true;
        if (AcquireTls() == expected)
        {
            nint _Ptr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer((void*)_Ptr);
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        nint funcPtr = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
        return (delegate*<void*>)(void*)funcPtr;
    }
}
