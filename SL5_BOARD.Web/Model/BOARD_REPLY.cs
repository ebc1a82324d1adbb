/*
 * Stores one reply to a post as a code-first entity, linked to its parent BOARD_LIST.
 */
namespace SL5_BOARD.Web.Model
{
    #region Usings

    using System;
    using System.ComponentModel.DataAnnotations;

    #endregion

    public class BOARD_REPLY
    {
        [Key]
        public Int32 BOARD_REPLY_IDX { get; set; }
        public String REPLY_CONTENT { get; set; }
        public DateTime REG_DT { get; set; }
        public Int32 REG_IDX { get; set; }
        public Nullable<DateTime> UPT_DT { get; set; }
        public Nullable<Int32> UPT_IDX { get; set; }
        public virtual BOARD_LIST BoardList { get; set; }

        /// <summary>
        /// This foreign key is matched to BOARD_LIST's key by name. Because it is non-nullable, a
        /// reply cannot exist without its post.
        /// </summary>
        public Int32 BOARD_LIST_IDX { get; set; }

    }
}
