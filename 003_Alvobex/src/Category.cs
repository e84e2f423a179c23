/*
 * Maps one subject category, with its names in seven languages and its place in a parent tree, to
 * rows of the Categories table. Save, DeleteCurrentVersion and DeleteAllCategories each open their
 * own OleDb connection for a single command. The command builders can also be run by a caller on a
 * connection of its own. Lookups by ID read the shared in-memory Data.CategoriesDataTable and not
 * the database. GetMaxCategorieUpdateDate does query the database, and GetCategoryName_ByLanguage
 * picks the name that matches the current UI language.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace Alvobex
{
    public class Category
    {
        /// <summary>
        /// Names start empty rather than null, so a name that is never set is stored and shown as
        /// an empty string.
        /// </summary>
        public Category()
        {
            Name_Fa = "";
            Name_Ar = "";
            Name_Pa = "";
            Name_Ur = "";
            Name_Ta = "";
            Name_My = "";
            Name_En = "";
            SubCats = new List<Category>();

        }

        #region Save_Delete_Update
        public void Save()
        {
            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand icmd = GetInsertCommand())
                {
                    con.Open();
                    // The command is built without a connection and attached here.
                    icmd.Connection = con;
                    icmd.ExecuteNonQuery();
                    con.Close();
                }
            }
        }

        public void DeleteCurrentVersion()
        {
            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand icmd = GetDeleteCommand())
                {
                    con.Open();
                    icmd.Connection = con;
                    icmd.ExecuteNonQuery();
                    con.Close();
                }
            }
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so the Add calls must stay in the same
        /// order as the placeholders in VALUES. Categorie_ID is not part of the insert.
        /// </summary>
        public OleDbCommand GetInsertCommand()
        {
            OleDbCommand icmd = new OleDbCommand();
            icmd.CommandText = @"INSERT INTO Categories (SiteID,Name_Fa,Name_Ar,Name_Pa,Name_Ur,Name_Ta,Name_My,Name_En,Parent_ID,Ordering,Added_Date,Update_Date)
                                  VALUES (@SiteID,@Name_Fa,@Name_Ar,@Name_Pa,@Name_Ur,@Name_Ta,@Name_My,@Name_En,@Parent_ID,@Ordering,@Added_Date,@Update_Date)";
            icmd.Parameters.Add("@SiteID", OleDbType.BSTR).Value = SiteID;
            icmd.Parameters.Add("@Name_Fa", OleDbType.BSTR).Value = Name_Fa;
            icmd.Parameters.Add("@Name_Ar", OleDbType.BSTR).Value = Name_Ar;
            icmd.Parameters.Add("@Name_Pa", OleDbType.BSTR).Value = Name_Pa;
            icmd.Parameters.Add("@Name_Ur", OleDbType.BSTR).Value = Name_Ur;
            icmd.Parameters.Add("@Name_Ta", OleDbType.BSTR).Value = Name_Ta;
            icmd.Parameters.Add("@Name_My", OleDbType.BSTR).Value = Name_My;
            icmd.Parameters.Add("@Name_En", OleDbType.BSTR).Value = Name_En;
            icmd.Parameters.Add("@Parent_ID", OleDbType.BSTR).Value = Parent_ID;
            icmd.Parameters.Add("@Ordering", OleDbType.BSTR).Value = Ordering;
            icmd.Parameters.Add("@Added_Date", OleDbType.BSTR).Value = Added_Date;
            icmd.Parameters.Add("@Update_Date", OleDbType.BSTR).Value = Update_Date;
            return icmd;
        }

        /// <summary>
        /// Removes every row with this object's SiteID, so rows that share it are all deleted.
        /// </summary>
        public OleDbCommand GetDeleteCommand()
        {
            OleDbCommand icmd = new OleDbCommand();
            icmd.CommandText = @"DELETE FROM Categories WHERE SiteID = @SiteID";
            icmd.Parameters.Add("@SiteID", OleDbType.BSTR).Value = SiteID;
            return icmd;
        }

        public static void DeleteAllCategories(int lastId)
        {
            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand icmd = new OleDbCommand())
                {
                    // Deletes every category whose SiteID is at or below lastId; for a lastId of
                    // 50 that covers SiteIDs 1 through 50 and any lower ones.
                    icmd.CommandText = string.Format("DELETE FROM Categories Where SiteID <={0} ", lastId);
                    icmd.Connection = con;
                    con.Open();
                    icmd.ExecuteNonQuery();
                    con.Close();
                }
            }
        }
        #endregion
        #region Get
        public static Category GetCategorieByID(string id)
        {
            try
            {
                // The filter sits on the shared DefaultView, so it is cleared on both the success
                // path and the failure path so that other readers see the whole table again.
                Data.CategoriesDataTable.DefaultView.RowFilter = string.Format("SiteID = {0}", id);
                // ToTable copies the filtered rows. With no match, Rows[0] throws and the catch
                // returns null.
                DataRow row = Data.CategoriesDataTable.DefaultView.ToTable().Rows[0];
                Category cat = new Category();
                cat.Categorie_ID = Convert.ToInt32(row["Categorie_ID"]);
                cat.SiteID = Convert.ToInt32(row["SiteID"]);
                cat.Name_Fa = row["Name_Fa"].ToString();
                cat.Name_Ar = row["Name_Ar"].ToString();
                cat.Name_Pa = row["Name_Pa"].ToString();
                cat.Name_Ur = row["Name_Ur"].ToString();
                cat.Name_Ta = row["Name_Ta"].ToString();
                cat.Name_My = row["Name_My"].ToString();
                cat.Name_En = row["Name_En"].ToString();
                cat.Ordering = Convert.ToInt32(row["Ordering"]);
                cat.Parent_ID = Convert.ToInt32(row["Parent_ID"]);
                Data.CategoriesDataTable.DefaultView.RowFilter = "";
                return cat;
            }
            catch
            {
                // Also reached when a column holds a value that Convert cannot turn into an int.
                Data.CategoriesDataTable.DefaultView.RowFilter = "";
                return null;
            }
        }

        /// <summary>
        /// دریافت آخرین تاریخ آپدیت موضوعات
        /// </summary>
        /// <returns></returns>
        public static DateTime GetMaxCategorieUpdateDate()
        {
            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmd = new OleDbCommand("SELECT MAX(Update_Date) FROM Categories"))
                {
                    cmd.Connection = con;
                    con.Open();
                    // MAX over an empty table gives DBNull, which Convert.ToDateTime cannot
                    // convert, so the catch below returns a fixed early date that is older than
                    // any real update.
                    object max = cmd.ExecuteScalar();
                    con.Close();
                    try
                    {
                        return Convert.ToDateTime(max);
                    }
                    catch
                    {
                        return Convert.ToDateTime("1-1-1980");
                    }
                }
            }
        }
        #endregion

        #region Property

        public int Categorie_ID { get; set; }
        public int SiteID { get; set; }
        public string Name_Fa { get; set; }
        public string Name_Ar { get; set; }
        public string Name_Pa { get; set; }
        public string Name_Ur { get; set; }
        public string Name_Ta { get; set; }
        public string Name_My { get; set; }
        public string Name_En { get; set; }
        public int Parent_ID { get; set; }
        public int Ordering { get; set; }
        public DateTime Added_Date { get; set; }
        public DateTime Update_Date { get; set; }
        /// <summary>
        /// Filled by DataList.GetCategories from Parent_ID links, and not loaded from the database
        /// by this class.
        /// </summary>
        private List<Category> _subCats = new List<Category>();
        public List<Category> SubCats
        {
            get { return _subCats; }
            set { _subCats = value; }
        }

        /// <summary>
        /// ارائه دهنده نام موضوع با توجه به زبان منتخب
        /// </summary>
        /// <returns></returns>
        public string GetCategoryName_ByLanguage()
        {
            // The abbreviation is lowercased first, so "FA" and "fa" both match. Any language
            // without a case here falls back to the Persian name.
            switch (Languages.CurrentLanguage.Abbreviation.ToLower())
            {
                case "fa":
                    return Name_Fa;
                case "ar":
                    return Name_Ar;
                case "en":
                    return Name_En;
                case "my":
                    return Name_My;
                case "ta":
                    return Name_Ta;
                case "ur":
                    return Name_Ur;
                case "pa":
                    return Name_Pa;
                default:
                    return Name_Fa;
            }
        }
        #endregion
    }
}
