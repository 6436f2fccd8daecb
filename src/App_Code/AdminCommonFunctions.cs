/*
 * Reads page, category and content lists through a shared DataAccess for admin dropdowns and
 * grids.
 */
using System.Data;
using MVPClassLib.DataAccess;

namespace AlravanMVP.General
{
    public class AdminCommonFunctions
    {
        DataAccess dataAccess;

        public AdminCommonFunctions(DataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        public DataTable FillDropPageMaster()
        {
            // The union adds a row with id 0 and text -Select-; ORDER BY sorts the whole union, so
            // that row leads any positive id.
            return dataAccess.ExecuteDataSet("SELECT 0 AS WebsitePageMasterID, '-Select-' AS Page UNION ALL SELECT WebsitePageMasterID, Page FROM WebsitePageMaster ORDER BY WebsitePageMasterID").Tables[0];
        }

        public DataSet GetCategoryForContent(int pageId)
        {
            return dataAccess.ExecuteDataSet("SELECT ProductId, Category FROM CategoryMaster WHERE WebsitePageMasterID = @p0", pageId);
        }

        public DataSet GetCategoryMaster(int pageId)
        {
            // Same query and result as GetCategoryForContent.
            return GetCategoryForContent(pageId);
        }

        public DataTable GetContentMaster()
        {
            // LEFT JOIN keeps entries whose PageID matches no page, with Page null.
            return dataAccess.ExecuteDataSet("SELECT ContentMasterID, PageID, Page, ProductName FROM ContentMaster LEFT JOIN WebsitePageMaster ON WebsitePageMasterID = PageID ORDER BY ContentMasterID").Tables[0];
        }
    }
}
