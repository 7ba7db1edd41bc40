/*
 * Reads and writes rows of the Hierarchy table through csUtilities, which binds the trailing
 * arguments of each call as @p0, @p1 and so on, and opens a new connection for each query. The
 * object's properties are its shared state: a caller sets Level before LoadParent, sets Flag and
 * the fields before UpdateInsertRetrieveRecord, and InitializeById fills the fields from a stored
 * row.
 */
using System;
using System.Data;
using Products.DataLayer;

namespace Products.BusinessObjects
{
    /// <summary>
    /// One entry of the product hierarchy, Division > Department > Class, kept in the Hierarchy table.
    /// </summary>
    public class Hierarchy
    {
        private csUtilities _util = new csUtilities();

        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Level { get; set; }
        public DateTime DateCreated { get; set; }
        public string User { get; set; }
        /// <summary>'I' inserts a new entry, 'U' updates the entry Id.</summary>
        public char Flag { get; set; }

        public DataTable GetAllHierarchies()
        {
            // The LEFT JOIN keeps rows whose ParentId matches no ID, with a null Parent column, so
            // the listing still shows those entries.
            return _util.GetDataTable(
                "SELECT h.ID, h.Level, h.Name, h.Code, h.Description, p.Name AS Parent, h.DateCreated, h.UserName AS User " +
                "FROM Hierarchy h LEFT JOIN Hierarchy p ON p.ID = h.ParentId ORDER BY h.ID");
        }

        /// <summary>The entries of the level above Level; a Division has none.</summary>
        public DataTable LoadParent()
        {
            // Class maps to Department and Department maps to Division. Any other value, Division
            // included, maps to an empty string, which finds only rows with an empty Level.
            string parentLevel = Level == "Class" ? "Department" : (Level == "Department" ? "Division" : "");
            return _util.GetDataTable("SELECT ID, Name FROM Hierarchy WHERE Level = @p0 ORDER BY Name", parentLevel);
        }

        public void UpdateInsertRetrieveRecord()
        {
            // Any other Flag, including the default '\0', runs no SQL. An update never writes
            // DateCreated, so the stored creation date stays as it was.
            if (Flag == 'I')
                _util.ExecuteNonQuery(
                    "INSERT INTO Hierarchy (ParentId, Name, Code, Description, Level, DateCreated, UserName) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    ParentId, Name, Code, Description, Level, DateCreated, User);
            else if (Flag == 'U')
                _util.ExecuteNonQuery(
                    "UPDATE Hierarchy SET ParentId = @p0, Name = @p1, Code = @p2, Description = @p3, Level = @p4, UserName = @p5 " +
                    "WHERE ID = @p6",
                    ParentId, Name, Code, Description, Level, User, Id);
        }

        /// <summary>Fills the fields from the entry id; Id is 0 when there is none.</summary>
        public void InitializeById(int id)
        {
            DataTable dtbl = _util.GetDataTable("SELECT * FROM Hierarchy WHERE ID = @p0", id);
            // Id is reset before the row count is checked, so a miss reports 0 even when the
            // object held an earlier entry, though the other fields keep their old values.
            Id = 0;
            if (dtbl.Rows.Count == 0)
                return;
            DataRow row = dtbl.Rows[0];
            Id = Convert.ToInt32(row["ID"]);
            ParentId = Convert.ToInt32(row["ParentId"]);
            Name = row["Name"].ToString();
            Code = row["Code"].ToString();
            Description = row["Description"].ToString();
            Level = row["Level"].ToString();
            DateCreated = Convert.ToDateTime(row["DateCreated"]);
            User = row["UserName"].ToString();
        }

        public int GetParent(int id)
        {
            DataTable dtbl = _util.GetDataTable("SELECT ParentId FROM Hierarchy WHERE ID = @p0", id);
            // An id with no row leaves the table empty, so Rows[0] throws.
            return Convert.ToInt32(dtbl.Rows[0]["ParentId"]);
        }
    }
}
