/*
 * Stores messages and reads one admin's conversation with one front user about a project or
 * proposal, oldest first, by filling a shared SQL template with the id column name.
 */
using System.Data;

namespace QuasaLia.WADAL.Users
{
    public class Message
    {
        /// <summary>
        /// A BACK_TO_ANGEL row counts only when sent from the admin to the front user; any other
        /// category counts only when sent the other way.
        /// </summary>
        const string BackMessageSql = "SELECT * FROM Message WHERE {0} = @Id AND ((MsgCategory = 'BACK_TO_ANGEL' AND [From] = @AdminId AND [To] = @FrontUserId)"
            + " OR (MsgCategory <> 'BACK_TO_ANGEL' AND [From] = @FrontUserId AND [To] = @AdminId)) ORDER BY CreatedTime";

        public void Add(WAModel.Users.Message model)
        {
            // Values bind by position, so this parameter order must follow the table's column
            // order.
            DbHelperSQL.Query("INSERT INTO Message VALUES (NULL, @From, @To, @Content, @CreatedTime, @MsgCategory, @ProjectId, @ProposalId, @Status, @CreatedBy)", model);
        }

        public DataTable GetBackProjectMessage(int adminId, int projectId, int frontUserId)
        {
            return DbHelperSQL.Query(string.Format(BackMessageSql, "ProjectId"), new { Id = projectId, AdminId = adminId, FrontUserId = frontUserId });
        }

        public DataTable GetBackProposalMessage(int adminId, int proposalId, int frontUserId)
        {
            return DbHelperSQL.Query(string.Format(BackMessageSql, "ProposalId"), new { Id = proposalId, AdminId = adminId, FrontUserId = frontUserId });
        }
    }
}
