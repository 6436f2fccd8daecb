/*
 * Fields of one content entry that ContentMasterPresenter reads from and writes to the view, plus
 * IBaseView's members.
 */
using MVPClassLib.Views;

namespace AlravanMVP.View
{
    public interface IContentMasterView : IBaseView
    {
        int ContentMasterID { get; set; }
        string ContentText { get; set; }
        int PageID { get; set; }
        int ProductID { get; set; }
        string ProductName { get; set; }
        string Section { get; set; }
    }
}
