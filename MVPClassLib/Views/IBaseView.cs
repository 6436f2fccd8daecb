/*
 * Members shared by views: record key, user id, error message, clearing and validation.
 */
using MVPClassLib.General;

namespace MVPClassLib.Views
{
    public interface IBaseView
    {
        void ClearVariables();
        int KeyId { get; }
        int UserId { get; set; }
        Message errorMessage { get; set; }
        bool validateUI();
    }
}
