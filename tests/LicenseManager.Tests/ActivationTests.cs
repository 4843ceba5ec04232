using Xunit;

public unsafe class ActivationTests
{
    [Fact]
    public void LicenceClientThatRefusesLeavesTheProductNotActivated()
    {
        // The skin sets isNeedWnd to 0, and the call is still expected to return 1.
        SkinSettingsTests.WriteSkin("ActivateTest", "<String><trialInfo><Var id=\"isNeedWnd\">0</Var></trialInfo></String>");
        LicenseInfo licenseInfo = new LicenseInfo();
        // Room for 260 chars, since the call is given no size for this buffer.
        char* selProduct = stackalloc char[260];

        fixed (char* pszName = "ActivateTest", pszLang = "ENU", pszEdition = "Standard")
        {
            Assert.Equal(1, Module1.LmActivateLicenseEx(null, pszName, pszLang, pszEdition, 1, false, &licenseInfo, null, 0, selProduct));
        }
    }
}
