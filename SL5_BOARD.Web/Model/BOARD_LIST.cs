/*
 * Holds a single post on a board as a code-first entity. It sits under one BOARD_MAIN and one
 * MST_MEMBER, each linked through an integer key with a matching virtual navigation property. It
 * owns collections of replies and attachments, which Entity Framework fills through the foreign
 * keys declared on those child types. Counters, flags and the *_GB codes are plain columns.
 * Nothing here updates them.
 */
namespace SL5_BOARD.Web.Model
{
    #region Usings

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    #endregion

    public class BOARD_LIST
    {
        /// <summary>
        /// A new post starts at level 1, with its counters and the *_GB codes at 0, no attachments
        /// flagged, and LIST_OPEN_YN true. The save path must set REG_DT, REG_IDX and both parent
        /// keys.
        /// </summary>
        public BOARD_LIST()
        {
            LIST_ATTACH_YN = false;
            LIST_SEQ = 0;
            LIST_LEVEL = 1;
            LIST_VIEW_COUNT = 0;
            LIST_COMPLETE_GB = 0;
            LIST_OPEN_YN = true;
            LIST_GOOD_COUNT = 0;
            LIST_PUBLIC_GB = 0;

            // The child collections are created up front, so replies or attachments can be added
            // to a new post before it is saved.
            BoardReplys = new ObservableCollection<BOARD_REPLY>();
            BoardAttachs = new ObservableCollection<BOARD_ATTACH>();
        }
        [Key]
        public Int32 BOARD_LIST_IDX { get; set; }
        public String LIST_TITLE { get; set; }

        /// <summary>
        /// The column is stored as ntext, and the empty MaxLength() sets no length cap, so post
        /// bodies are not limited the way LIST_TITLE's default mapping would be.
        /// </summary>
        [Column(TypeName = "ntext")]
        [MaxLength()]
        public String LIST_CONTENT { get; set; }
        public Boolean LIST_ATTACH_YN { get; set; }
        public Int32 LIST_SEQ { get; set; }
        public Int32 LIST_LEVEL { get; set; }
        public Int32 LIST_VIEW_COUNT { get; set; }
        public String LIST_WRITER_NAME { get; set; }
        /// <summary>
        /// DataType.Password is only a display and validation hint and does not change how the
        /// value is stored.
        /// </summary>
        [DataType(DataType.Password)]
        public String LIST_PASSWORD { get; set; }
        public String LIST_KIND { get; set; }
        public Int32 LIST_COMPLETE_GB { get; set; }
        public Boolean LIST_OPEN_YN { get; set; }
        public Int32 LIST_GOOD_COUNT { get; set; }
        public Int32 LIST_PUBLIC_GB { get; set; }
        public DateTime REG_DT { get; set; }
        public Int32 REG_IDX { get; set; }
        public Nullable<DateTime> UPT_DT { get; set; }
        public Nullable<Int32> UPT_IDX { get; set; }
        /// <summary>
        /// This key and MST_MEMBER_IDX are non-nullable, so every post needs an existing board and
        /// an existing member.
        /// </summary>
        public Int32 BOARD_MAIN_IDX { get; set; }
        public virtual BOARD_MAIN BoardMain { get; set; }

        public Int32 MST_MEMBER_IDX { get; set; }
        public virtual MST_MEMBER MstMember { get; set; }

        public virtual ObservableCollection<BOARD_REPLY> BoardReplys { get; set; }
        public virtual ObservableCollection<BOARD_ATTACH> BoardAttachs { get; set; }

    }
}
