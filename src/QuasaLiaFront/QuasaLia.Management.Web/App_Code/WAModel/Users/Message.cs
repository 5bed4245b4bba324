/*
 * Holds one message's fields; their names match the insert statement's parameters, so renaming a
 * property breaks that binding.
 */
using System;

namespace QuasaLia.WAModel.Users
{
    public class Message
    {
        public int From { get; set; }
        public int To { get; set; }
        public string Content { get; set; }
        public DateTime CreatedTime { get; set; }
        public string MsgCategory { get; set; }
        public int? ProjectId { get; set; }
        public int? ProposalId { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
    }

    public enum MessageCategory
    {
        /// <summary>
        /// Its name equals the category text the conversation query filters on.
        /// </summary>
        BACK_TO_ANGEL
    }

    public enum MessageStatus
    {
        UNREAD
    }
}
