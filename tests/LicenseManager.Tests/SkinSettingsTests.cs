using System.IO;
using Xunit;

public class SkinSettingsTests
{
    internal static void WriteSkin(string strName, string strXml)
    {
        // Skins are read from a "skin" folder beside Module1's assembly, one "<name>.xml" per
        // product. The folder is created if it is missing.
        string strSkinDir = Path.Combine(Path.GetDirectoryName(typeof(Module1).Assembly.Location), "skin");
        Directory.CreateDirectory(strSkinDir);
        File.WriteAllText(Path.Combine(strSkinDir, strName + ".xml"), strXml);
    }

    [Fact]
    public void SettingsAreReadFromTheProductsSkin()
    {
        // The first Var has no id and must not be taken for any setting. ISNEEDWND is in upper
        // case, yet it still turns bINeedWnd off, so id matching ignores case.
        WriteSkin("SkinTest", "<String><trialInfo><Var>1</Var><Var id=\"ISNEEDWND\">0</Var><Var id=\"trialImage\">Trial.bmp</Var>"
            + "<Var id=\"dayTrialWnd\">0</Var><Var id=\"hasVersion\">0</Var><Var id=\"trialWndXML\">trial.xml</Var></trialInfo>"
            + "<pluginLicenseInfo><Var id=\"alwaysNeedActiveWnd\">1</Var></pluginLicenseInfo></String>");

        TrialInfo trialInfo = Module1.getTaialInfo("SkinTest");

        Assert.False(trialInfo.bINeedWnd);
        Assert.Equal("Trial.bmp", trialInfo.strTrialImage);
        Assert.False(trialInfo.bDayTrialWnd);
        Assert.False(trialInfo.bHasVersion);
        Assert.Equal("trial.xml", trialInfo.strTrialXML);
        Assert.True(Module1.getPluginLicenseInfo("SkinTest"));
    }

    [Fact]
    public void MissingSkinOrIdGivesTheDefaults()
    {
        // alwaysNeedActiveWnd sits under trialInfo, not pluginLicenseInfo, so the section must
        // match as well as the id.
        WriteSkin("SkinOtherSection", "<String><trialInfo><Var id=\"alwaysNeedActiveWnd\">1</Var></trialInfo></String>");

        foreach (string strName in new[] { "NoSuchSkin", "SkinOtherSection" })
        {
            TrialInfo trialInfo = Module1.getTaialInfo(strName);

            Assert.True(trialInfo.bINeedWnd);
            Assert.Equal("Background_CHN.bmp", trialInfo.strTrialImage);
            Assert.True(trialInfo.bDayTrialWnd);
            Assert.True(trialInfo.bHasVersion);
            Assert.Equal("trialwnd.xml", trialInfo.strTrialXML);
            Assert.False(Module1.getPluginLicenseInfo(strName));
        }
    }
}
