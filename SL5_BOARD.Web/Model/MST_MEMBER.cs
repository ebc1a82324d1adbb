/*
 * Stores a site member's account, profile text, score, grade and status as a code-first entity.
 * Posts written by the member are reached through BoardLists, matched by
 * BOARD_LIST.MST_MEMBER_IDX.
 */
namespace SL5_BOARD.Web.Model
{
    #region Usings

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    #endregion

    public class MST_MEMBER
    {
        public MST_MEMBER()
        {
            BoardLists = new ObservableCollection<BOARD_LIST>();
            EMAIL_RECEIVE = true;
            // A fixed parsed date stands in for "never logged in", instead of leaving
            // DateTime.MinValue. New members get STATUS 0, while the seeded administrator gets 1.
            LAST_LOGIN_DT = DateTime.Parse("2000-01-01");
            MEMBER_SCORE = 0;
            STATUS = 0;
        }
        [Key]
        public Int32 MST_MEMBER_IDX { get; set; }
        public String EMAIL { get; set; }
        public String PASSWORD { get; set; }
        public String MEMBER_NAME { get; set; }
        public String NICK_NAME { get; set; }
        public Boolean EMAIL_RECEIVE { get; set; }
        public String DESCRIPTION { get; set; }
        public DateTime LAST_LOGIN_DT { get; set; }
        public String JOB { get; set; }
        public String HOBBY { get; set; }
        public String INTEREST { get; set; }
        public Int32 MEMBER_SCORE { get; set; }
        public String MEMBER_GRADE { get; set; }
        public String ETC { get; set; }
        public Int32 STATUS { get; set; }
        public DateTime REG_DT { get; set; }
        public Int32 REG_IDX { get; set; }
        /// <summary>
        /// The update stamps are nullable, so a member can be saved before any update, while REG_DT
        /// and REG_IDX are non-nullable and must be set.
        /// </summary>
        public Nullable<DateTime> UPT_DT { get; set; }
        public Nullable<Int32> UPT_IDX { get; set; }
        public virtual ObservableCollection<BOARD_LIST> BoardLists { get; set; }


    }
}
