/*
 * Toolbar actions, called by reflection from the master page's button text.
 */
namespace MVPClassLib.Views
{
    public interface IButtonEvents
    {
        bool AddButtonClicked();
        bool EditButtonClicked();
        bool DeleteButtonClicked();
        bool SaveButtonClicked();
        bool CancelButtonClicked();
    }
}
