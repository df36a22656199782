/*
 * Two-member enum, wynikiZMienrika and klient, with implicit values zero and one.
 */
namespace Reader5
{
    public enum DataTypeEvenArgDaneZMiernika
    {
        wynikiZMienrika, klient
    }
}
