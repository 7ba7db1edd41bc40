using System;
using System.Data;
using Products.DataLayer;

namespace Products.BusinessObjects
{
    /// <summary>
    /// The lab requests a user may look up, with the companies and labs that user may see.
    /// </summary>
    public class Report
    {
        private const string SelectRequests =
            "SELECT r.ID, r.LabNo, r.Requestor, r.Description, r.OrderNumber, r.Other, c.Name AS Company, l.Name AS Lab, r.RequestDate " +
            "FROM Request r JOIN Company c ON c.ID = r.CompanyId JOIN Lab l ON l.ID = r.LabId ";
        private csUtilities _util = new csUtilities();

        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; } = DateTime.MaxValue;

        public DataTable LoadCompany(int userId)
        {
            return _util.GetDataTable(
                "SELECT c.ID, c.Name FROM Company c JOIN UserCompany u ON u.CompanyId = c.ID WHERE u.UserId = @p0 ORDER BY c.Name", userId);
        }

        public DataTable LoadLab(int userId)
        {
            return _util.GetDataTable(
                "SELECT l.ID, l.Name FROM Lab l JOIN UserLab u ON u.LabId = l.ID WHERE u.UserId = @p0 ORDER BY l.Name", userId);
        }

        /// <summary>
        /// The requests of the company whose text fields hold the given parts, of the lab when labId is
        /// above 0, and dated from dateFrom to dateTo when flagDate is set.
        /// </summary>
        public DataSet Search(bool option, string labNo, string requestor, string description, string orderNo, string other,
            bool flagDate, DateTime dateFrom, DateTime dateTo, int companyId, int labId, string userRole)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(_util.GetDataTable(
                SelectRequests +
                "WHERE r.LabNo LIKE @p0 AND r.Requestor LIKE @p1 AND r.Description LIKE @p2 AND r.OrderNumber LIKE @p3 " +
                "AND r.Other LIKE @p4 AND r.CompanyId = @p5 AND (@p6 <= 0 OR r.LabId = @p6) " +
                "AND (@p7 = 0 OR r.RequestDate BETWEEN @p8 AND @p9) ORDER BY r.RequestDate",
                "%" + labNo + "%", "%" + requestor + "%", "%" + description + "%", "%" + orderNo + "%", "%" + other + "%",
                companyId, labId, flagDate ? 1 : 0, dateFrom.ToString("yyyy-MM-dd"), dateTo.ToString("yyyy-MM-dd")));
            return ds;
        }

        public DataTable LoadRequest(int requestId)
        {
            return _util.GetDataTable(
                SelectRequests + "WHERE r.ID = @p0", requestId);
        }
    }
}
