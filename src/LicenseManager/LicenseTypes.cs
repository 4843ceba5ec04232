// The skin's trial settings, as getTaialInfo reads them
internal class TrialInfo
{
    internal bool bINeedWnd;
    internal string strTrialImage;
    internal bool bDayTrialWnd;
    internal bool bHasVersion;
    internal string strTrialXML;
}

// passed by pointer to LmActivateLicenseEx; no member is used
internal struct LicenseInfo
{
}

internal struct ProductData
{
}
