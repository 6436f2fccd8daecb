/*
 * Converts text to an int, giving 0 when TryParse fails.
 */
namespace MVPClassLib.General
{
    public static class Util
    {
        public static int String2Int(string value)
        {
            int number;
            int.TryParse(value, out number);
            return number;
        }
    }
}
