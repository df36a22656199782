/*
 * Keeps static registration data. The user name starts as the application's company name and the
 * contact fields start empty. Dopisek and IsDemo expose the trimmed note text and the demo flag as
 * read-only values.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using Ionic.Zip;
using Ionic.Zlib;
using Newtonsoft.Json;

internal class Registration
{
    private static string dopisek = "FREE VERSION";
    private static bool isDemo = false;

    internal static string UserName = Application.CompanyName;
    internal static string Address = "";
    internal static string PhoneNumber = "";
    internal static string Fax = "";
    internal static string Mail = "";
    internal static bool Beta = false;
    internal static string Dopisek
    {
        get
        {
            return dopisek.Trim();
        }
    }

    internal static bool IsDemo
    {
        get
        {
            return isDemo;
        }
    }
}
