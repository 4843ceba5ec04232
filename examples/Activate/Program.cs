using System;

// Does the host's part: activates a product's licence through LicenseManager, with no parent window
internal static unsafe class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: Activate <name> <language> <edition> <version>");
            return 2;
        }

        LicenseInfo licenseInfo = new LicenseInfo();
        char* selProduct = stackalloc char[260];
        fixed (char* pszName = args[0], pszLang = args[1], pszEdition = args[2])
        {
            int nResult = Module1.LmActivateLicenseEx(null, pszName, pszLang, pszEdition, int.Parse(args[3]), false, &licenseInfo, null, 0, selProduct);
            Console.WriteLine(args[0] + (nResult == 0 ? " is activated" : " is not activated"));
        }

        return 0;
    }
}
