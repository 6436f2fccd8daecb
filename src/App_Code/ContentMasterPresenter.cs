/*
 * Moves one content entry between the database and an IContentMasterView: the constructor can load
 * it into the view, and Save writes the view back.
 */
using System;
using System.Data;
using AlravanMVP.View;
using MVPClassLib.DataAccess;

namespace AlravanMVP.Presenters
{
    public class ContentMasterPresenter
    {
        IContentMasterView view;
        DataAccess dataAccess;

        /// <summary>
        /// With load false the view keeps its own values.
        /// </summary>
        public ContentMasterPresenter(IContentMasterView view, DataAccess dataAccess, bool load)
        {
            this.view = view;
            this.dataAccess = dataAccess;
            if (load)
            {
                // Rows[0] expects an entry with this id; with none the indexer throws.
                DataRow row = dataAccess.ExecuteDataSet("SELECT PageID, ProductID, ContentText FROM ContentMaster WHERE ContentMasterID = @p0",
                    view.ContentMasterID).Tables[0].Rows[0];
                view.PageID = Convert.ToInt32(row["PageID"]);
                view.ProductID = Convert.ToInt32(row["ProductID"]);
                view.ContentText = row["ContentText"].ToString();
            }
        }

        /// <summary>
        /// Values fill the seven columns by position, so their order must match the table's column
        /// order.
        /// </summary>
        public void Save()
        {
            // REPLACE keeps an entry's id; an id of 0 becomes NULL, which inserts a new entry.
            dataAccess.ExecuteDataSet("REPLACE INTO ContentMaster VALUES (NULLIF(@p0, 0), @p1, @p2, @p3, @p4, @p5, @p6)",
                view.ContentMasterID, view.PageID, view.ProductID, view.ProductName, view.Section, view.ContentText, view.UserId);
        }
    }
}
