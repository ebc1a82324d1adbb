/*
 * Stores one file attached to a board post as an Entity Framework code-first entity, recording its
 * name, extension, size and audit stamps.
 */
namespace SL5_BOARD.Web.Model
{
    #region Usings

    using System;
    using System.ComponentModel.DataAnnotations;

    #endregion

    public class BOARD_ATTACH
    {
        public BOARD_ATTACH()
        {
            FILE_SIZE = 0;
        }

        [Key]
        public Int32 BOARD_ATTACH_IDX { get; set; }
        public String FILE_NAME { get; set; }
        public String FILE_EXT { get; set; }
        public Int32 FILE_SIZE { get; set; }
        public DateTime REG_DT { get; set; }
        public Int32 REG_IDX { get; set; }
        public Nullable<DateTime> UPT_DT { get; set; }
        public Nullable<Int32> UPT_IDX { get; set; }
        public virtual BOARD_LIST BoardList { get; set; }

        /// <summary>
        /// Entity Framework binds this as the foreign key for BoardList because its name matches
        /// BOARD_LIST's key, and since it is non-nullable, every attachment must belong to a post.
        /// </summary>
        public Int32 BOARD_LIST_IDX { get; set; }

    }
}
