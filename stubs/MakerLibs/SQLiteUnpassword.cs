// Stand-in for the maker's SQLite password-removal library: it leaves the database file as it is.
namespace SQLiteUnpassword
{
    public static class SQLiteUnpassword
    {
        /// <summary>Does nothing: the file stays unchanged, and no key is made for any encrypted file.</summary>
        public static void Unpassword(string file, string exePath) { }
    }
}
