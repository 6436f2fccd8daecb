/*
 * Empty class used as the type of IBaseView's error message.
 */
namespace MVPClassLib.General
{
    public class Message
    {
    }
}
