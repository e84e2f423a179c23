/*
 * Holds one translator record with a name in each of seven languages and moves it between this
 * object, the Translators table and the cached Data.TranslatorsDataTable. Save replaces the stored
 * row by running the delete builder and then the insert builder. GetTranslatorByID reads from the
 * cache and not from the database. GetMaxTranslatorUpdateDate queries the database for the newest
 * update date, and the update code uses that date as the starting point for fetching changes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Alvobex
{
    public class Translator
    {

        public int Translator_ID { get; set; }
        public int Translator_SiteID { get; set; }
        public string TranslatorLanguage { get; set; }

        public DateTime RegisterDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public string Body { get; set; }

        public string Img_FileAddress { get; set; }
        public string TranslatorName_Fa { get; set; }
        public string TranslatorName_Ar { get; set; }
        public string TranslatorName_Ur { get; set; }
        public string TranslatorName_My { get; set; }
        public string TranslatorName_Pa { get; set; }
        public string TranslatorName_En { get; set; }
        public string TranslatorName_Ta { get; set; }

        /// <summary>
        /// Compares the current language abbreviation in lower case, so "EN" and "en" both select
        /// TranslatorName_En. Any abbreviation outside the seven listed falls back to
        /// TranslatorName_Fa.
        /// </summary>
        public string GetTranslatorName_DependsOnCurrentLanguage()
        {
            switch (Languages.CurrentLanguage.Abbreviation.ToLower())
            {
                case "fa":return TranslatorName_Fa;
                case "ar":return TranslatorName_Ar;
                case "en":return TranslatorName_En;
                case "pa":return TranslatorName_Pa;
                case "ta":return TranslatorName_Ta;
                case "ur":return TranslatorName_Ur;
                case "my": return TranslatorName_My;
                default: return TranslatorName_Fa;
            }

        }
        /// <summary>
        /// The delete runs before the insert, so saving a translator whose site ID is already
        /// stored leaves one row for it instead of adding a duplicate. The same connection object
        /// is opened and closed around each command.
        /// </summary>
        public void Save()
        {
            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmd = GetDeleteCommand())
                {
                    cmd.Connection = con;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                using (OleDbCommand cmd = GetInsertCommand())
                {
                    cmd.Connection = con;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Builds the insert but does not run it, so the caller must set the connection. OLE DB
        /// binds parameters by position, so the order of the Add calls has to match the column
        /// order in the statement.
        /// </summary>
        public OleDbCommand GetInsertCommand()
        {
            OleDbCommand cmd=new OleDbCommand();
            cmd.CommandText = @"INSERT INTO Translators (Translator_SiteID,TranslatorName_Ar,TranslatorName_En,TranslatorName_Fa,TranslatorName_Ur,TranslatorName_Pa,TranslatorName_Ta,TranslatorName_My,Body,RegisterDate,UpdateDate,Img_FileAddress)
                                 VALUES (@Translator_SiteID,@TranslatorName_Ar,@TranslatorName_En,@TranslatorName_Fa,@TranslatorName_Ur,@TranslatorName_Pa,@TranslatorName_Ta,@TranslatorName_My,@Body,@RegisterDate,@UpdateDate,@Img_FileAddress)";

            cmd.Parameters.Add("@Translator_SiteID", OleDbType.BSTR).Value = Translator_SiteID;
            cmd.Parameters.Add("@TranslatorName_Ar", OleDbType.BSTR).Value = TranslatorName_Ar;
            cmd.Parameters.Add("@TranslatorName_En", OleDbType.BSTR).Value = TranslatorName_En;
            cmd.Parameters.Add("@TranslatorName_Fa", OleDbType.BSTR).Value = TranslatorName_Fa;
            cmd.Parameters.Add("@TranslatorName_Ur", OleDbType.BSTR).Value = TranslatorName_Ur;
            cmd.Parameters.Add("@TranslatorName_Pa", OleDbType.BSTR).Value = TranslatorName_Pa;
            cmd.Parameters.Add("@TranslatorName_Ta", OleDbType.BSTR).Value = TranslatorName_Ta;
            cmd.Parameters.Add("@TranslatorName_My", OleDbType.BSTR).Value = TranslatorName_My;
            // A null Body is sent as an empty string, while the other text fields are passed
            // through unchanged.
            cmd.Parameters.Add("@Body", OleDbType.BSTR).Value= Body==null?"":Body;
            cmd.Parameters.Add("@RegisterDate", OleDbType.BSTR).Value= RegisterDate;
            cmd.Parameters.Add("@UpdateDate", OleDbType.BSTR).Value= UpdateDate;
            cmd.Parameters.Add("@Img_FileAddress", OleDbType.BSTR).Value= Img_FileAddress;
            return cmd;
        }
        /// <summary>
        /// Targets every row carrying this translator's site ID and, like the insert builder,
        /// returns the command without a connection.
        /// </summary>
        public OleDbCommand GetDeleteCommand()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "DELETE FROM Translators WHERE Translator_SiteID = @Translator_SiteID" + Environment.NewLine;
            cmd.Parameters.Add("@Translator_SiteID", OleDbType.BSTR).Value=Translator_SiteID;
            return cmd;
        }
        /// <summary>
        /// Filters the shared default view of the cached table by site ID, copies the matching rows
        /// into a new table and maps the first of them onto a new Translator.
        /// </summary>
        public static Translator GetTranslatorByID(string id)
        {
            try
            {
                Data.TranslatorsDataTable.DefaultView.RowFilter =string.Format( "Translator_SiteID={0}",id);
                // When no row matches, Rows[0] throws, and so does any column below that cannot be
                // converted. The exception is caught and the method returns null.
                DataRow dr=Data.TranslatorsDataTable.DefaultView.ToTable().Rows[0];
                Translator translator=new Translator();
                translator.Translator_ID=Convert.ToInt32(dr["Translator_ID"]);
                translator.Translator_SiteID = Convert.ToInt32(dr["Translator_SiteID"]);
                translator.TranslatorName_Ar = dr["TranslatorName_Ar"].ToString();
                translator.TranslatorName_En = dr["TranslatorName_En"].ToString();
                translator.TranslatorName_Fa = dr["TranslatorName_Fa"].ToString();
                translator.TranslatorName_Ur = dr["TranslatorName_Ur"].ToString();
                translator.TranslatorName_Pa = dr["TranslatorName_Pa"].ToString();
                translator.TranslatorName_Ta = dr["TranslatorName_Ta"].ToString();
                translator.TranslatorName_My = dr["TranslatorName_My"].ToString();
                translator.Body = dr["Body"].ToString();
                translator.RegisterDate = Convert.ToDateTime(dr["RegisterDate"]);
                translator.UpdateDate = Convert.ToDateTime(dr["UpdateDate"]);
                translator.Img_FileAddress = dr["Img_FileAddress"].ToString();

                return translator;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // The filter is cleared whether or not a row was found, because DefaultView is
                // shared and a leftover filter would hide rows from every other reader of the
                // table.
                Data.TranslatorsDataTable.DefaultView.RowFilter = "";
            }

        }
        public static DateTime GetMaxTranslatorUpdateDate()
        {
            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmd = new OleDbCommand("SELECT MAX(UpdateDate) FROM Translators"))
                {
                    cmd.Connection = con;
                    con.Open();
                    object result = cmd.ExecuteScalar();
                    con.Close();
                    try
                    {
                        // On an empty table MAX yields DBNull, which Convert.ToDateTime cannot
                        // convert. The catch then returns a fixed early date, which becomes the
                        // lower bound instead.
                        return Convert.ToDateTime(result);
                    }
                    catch
                    {
                        return DateTime.Parse("1940-10-10");
                    }
                }
            }
        }
    }
}
