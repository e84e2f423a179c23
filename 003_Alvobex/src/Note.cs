/*
 * Maps one row of the Notes table to an object and moves it to and from the database. Save inserts
 * the properties as a new row, stamps RegisterDate, then reads the largest Note_ID back into the
 * object. Update writes the editable columns over the row whose Note_ID the object holds, so that
 * ID must already be set, as Save or GetNote leave it. Delete and GetNote are static and take the
 * ID as text; GetNote fills a new Note, including SubjectName, from Query_AllNotes. Each method
 * opens and disposes its own connection.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Alvobex
{
    /// <summary>
    /// A user's note, kept in the Notes table under one of the NoteSubjects.
    /// </summary>
    public class Note
    {
        public int Note_ID { get; set; }
        public int Note_SubjectID { get; set; }
        public string SubjectName { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string UnformattedBody { get; set; }
        public DateTime RegisterDate { get; set; }

        /// <summary>
        /// Inserts the note, stamped with the current time, and takes the new Note_ID.
        /// </summary>
        public void Save()
        {
            // The stamp is set on the object before the insert, so the object and the new row
            // carry the same time.
            RegisterDate = DateTime.Now;
            using (OleDbConnection connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = new OleDbCommand("INSERT INTO Notes (Note_SubjectID,Title,Body,UnformattedBody,RegisterDate) VALUES (@Note_SubjectID,@Title,@Body,@UnformattedBody,@RegisterDate)"))
                {
                    command.Connection = connection;
                    // OleDb binds parameters by position, not by name, so these Add calls must
                    // keep the order of the placeholders in the INSERT text: subject, title, body,
                    // unformatted body, date.
                    command.Parameters.Add("@Note_SubjectID", OleDbType.Integer).Value = Note_SubjectID;
                    command.Parameters.Add("@Title", OleDbType.BSTR).Value = Title;
                    command.Parameters.Add("@Body", OleDbType.BSTR).Value = Body;
                    command.Parameters.Add("@UnformattedBody", OleDbType.BSTR).Value = UnformattedBody;
                    command.Parameters.Add("@RegisterDate", OleDbType.Date).Value = RegisterDate;
                    connection.Open();
                    command.ExecuteNonQuery();
                    // The same open connection and command run a second query. Its text has no
                    // placeholders, so the insert's parameters are cleared first.
                    command.CommandText = "SELECT MAX(Note_ID) FROM Notes";
                    command.Parameters.Clear();
                    // ExecuteScalar returns the maximum as an object and the cast unboxes it, so
                    // this succeeds only when the column comes back as a 32-bit integer.
                    Note_ID = (int)command.ExecuteScalar();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Writes subject, title and bodies over the stored note with this Note_ID.
        /// </summary>
        public void Update()
        {
            using (OleDbConnection connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                // RegisterDate is left out of the SET list, so an update keeps the time that Save
                // stamped.
                using (OleDbCommand command = new OleDbCommand("UPDATE Notes SET Note_SubjectID=@Note_SubjectID,Title=@Title,Body=@Body,UnformattedBody=@UnformattedBody WHERE Note_ID=@Note_ID"))
                {
                    command.Connection = connection;
                    // Binding is positional here too: @Note_ID is added last because it comes last
                    // in the text, in the WHERE clause.
                    command.Parameters.Add("@Note_SubjectID", OleDbType.Integer).Value = Note_SubjectID;
                    command.Parameters.Add("@Title", OleDbType.BSTR).Value = Title;
                    command.Parameters.Add("@Body", OleDbType.BSTR).Value = Body;
                    command.Parameters.Add("@UnformattedBody", OleDbType.BSTR).Value = UnformattedBody;
                    command.Parameters.Add("@Note_ID", OleDbType.Integer).Value = Note_ID;
                    connection.Open();
                    // When no row has this Note_ID, nothing changes and no error is raised;
                    // ExecuteNonQuery just reports zero rows.
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        public static void Delete(string noteID)
        {
            using (OleDbConnection connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = new OleDbCommand("DELETE FROM Notes WHERE Note_ID=@Note_ID"))
                {
                    command.Connection = connection;
                    // The ID arrives as text and is bound as a string parameter. A value that
                    // matches no row deletes nothing and raises no error.
                    command.Parameters.Add("@Note_ID", OleDbType.BSTR).Value = noteID;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Reads the note with its subject name from Query_AllNotes; null when there is none.
        /// </summary>
        public static Note GetNote(string noteID)
        {
            DataTable table = new DataTable();
            using (OleDbConnection connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = new OleDbCommand("SELECT * FROM Query_AllNotes WHERE Note_ID=@Note_ID"))
                {
                    command.Connection = connection;
                    command.Parameters.Add("@Note_ID", OleDbType.BSTR).Value = noteID;
                    // Fill opens the closed connection for the read and closes it again, so no
                    // Open call is needed here.
                    new OleDbDataAdapter(command).Fill(table);
                }
            }
            // Only the first row is read if more than one matches.
            if (table.Rows.Count == 0) return null;
            DataRow row = table.Rows[0];
            Note note = new Note();
            // Convert.ToInt32 accepts whichever numeric type the provider returns for the column,
            // unlike a direct cast.
            note.Note_ID = Convert.ToInt32(row["Note_ID"]);
            note.Note_SubjectID = Convert.ToInt32(row["Note_SubjectID"]);
            // ToString turns a DBNull in this or the text columns below into an empty string, so a
            // missing name or body reads as "".
            note.SubjectName = row["Name"].ToString();
            note.Title = row["Title"].ToString();
            note.Body = row["Body"].ToString();
            note.UnformattedBody = row["UnformattedBody"].ToString();
            note.RegisterDate = Convert.ToDateTime(row["RegisterDate"]);
            return note;
        }
    }
}
