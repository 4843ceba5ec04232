// Stand-in for the Windows SDK types that Module1's DllImport signatures name. No member of them is
// used, so each is empty.
internal struct _SYSTEMTIME
{
}

internal struct HWND__
{
}

internal struct _ACL
{
}

internal struct _EXPLICIT_ACCESS_W
{
}

internal struct _TOKEN_PRIVILEGES
{
}

internal struct _LUID
{
}

internal struct _ITEMIDLIST
{
}

internal struct _s__ThrowInfo
{
}

internal struct __std_exception_data
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal enum _SE_OBJECT_TYPE
{
}

internal enum _ACCESS_MODE
{
}

internal enum _SID_NAME_USE
{
}
