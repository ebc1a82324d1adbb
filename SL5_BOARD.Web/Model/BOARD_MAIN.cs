/*
 * Defines a board, the container that posts in BOARD_LIST belong to, with its name, type, state,
 * member check flag and sort order. The virtual BoardLists collection lets Entity Framework load
 * the board's posts.
 */
namespace SL5_BOARD.Web.Model
{
    #region Usings

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    #endregion

    public class BOARD_MAIN
    {
        /// <summary>
        /// Unsaved boards get a placeholder name, have no member check and get an order of 99. The
        /// seed in SL5_BOARD_DBCONTEXT overrides these with order 1.
        /// </summary>
        public BOARD_MAIN()
        {
            BOARD_NAME = "신규 게시판";
            MEMBER_CHECK = false;
            BOARD_ORDER = 99;

            BoardLists = new ObservableCollection<BOARD_LIST>();
        }
        [Key]
        public Int32 BOARD_MAIN_IDX { get; set; }
        public String BOARD_NAME { get; set; }
        public String BOARD_TYPE { get; set; }
        public Boolean MEMBER_CHECK { get; set; }
        public String BOARD_DESC { get; set; }
        public String BOARD_STATE { get; set; }
        public Int32 BOARD_ORDER { get; set; }
        public DateTime REG_DT { get; set; }
        public Int32 REG_IDX { get; set; }
        public Nullable<DateTime> UPT_DT { get; set; }
        public Nullable<Int32> UPT_IDX { get; set; }
        public virtual ObservableCollection<BOARD_LIST> BoardLists { get; set; }

    }
}
