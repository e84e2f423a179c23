/*
 * Extends a grid row with two extra values, a book site ID and a result identifier.
 */
using System.Windows.Forms;
using System.Media;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Mail;

namespace Alvobex
{
    class AlvobexDataGridViewRow : DataGridViewRow
    {
        public string Book_SiteID { get; set; }
        public int ResultUniqueIdentifier { get; set; }
    }
}
