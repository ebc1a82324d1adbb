/*
 * Client-side entity for one board post, built on the RIA Services Entity base. It holds the
 * post's columns and two foreign keys, BOARD_MAIN_IDX and MST_MEMBER_IDX, each paired with a
 * reference to a board or a member. It also holds collections of attachments and replies keyed by
 * BOARD_LIST_IDX. Each data setter returns early on an equal value; otherwise it validates against
 * the property's attributes and stores the value, with change notifications around the write. The
 * reference setters keep the integer key and the parent's BoardLists collection in step, and the
 * collections use filter, attach and detach callbacks so each child points back here.
 */
namespace SL5_BOARD.Web.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 게시판글목록
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/SL5_BOARD.Web.Model")]
    public sealed partial class BOARD_LIST : Entity
    {
        
        /// <summary>
        /// Primary key backing field, read by GetIdentity and by the attachment and reply filters;
        /// a child belongs to this post only while its BOARD_LIST_IDX equals this value.
        /// </summary>
        private int _board_list_idx;
        
        /// <summary>
        /// Foreign key to the board; the BoardMain setter writes it (0 when the board is cleared)
        /// and FilterBoardMain compares against it.
        /// </summary>
        private int _board_main_idx;
        
        /// <summary>
        /// Created on first read of BoardAttachs and reused afterwards, so its callbacks are bound
        /// once per instance.
        /// </summary>
        private EntityCollection<BOARD_ATTACH> _boardAttachs;
        
        /// <summary>
        /// Created lazily by the BoardMain getter; the BoardMain setter reads the property first,
        /// so this field is never null when the setter writes its Entity.
        /// </summary>
        private EntityRef<BOARD_MAIN> _boardMain;
        
        private EntityCollection<BOARD_REPLY> _boardReplys;
        
        private bool _list_attach_yn;
        
        private int _list_complete_gb;
        
        private string _list_content;
        
        private int _list_good_count;

        private string _list_kind;
        
        private int _list_level;
        
        private bool _list_open_yn;
        
        private string _list_password;
        
        private int _list_public_gb;
        
        private int _list_seq;
        
        private string _list_title;
        
        private int _list_view_count;
        
        private string _list_writer_name;
        
        /// <summary>
        /// Foreign key to the member; the MstMember setter writes it and FilterMstMember compares
        /// against it.
        /// </summary>
        private int _mst_member_idx;
        
        /// <summary>
        /// Created lazily by the MstMember getter, in the same way as _boardMain.
        /// </summary>
        private EntityRef<MST_MEMBER> _mstMember;
        
        private System.DateTime _reg_dt;
        
        private int _reg_idx;
        
        /// <summary>
        /// Nullable, unlike REG_DT, so an instance can carry no update time; the setter treats two
        /// nulls as equal and raises nothing.
        /// </summary>
        private System.Nullable<System.DateTime> _upt_dt;
        
        private System.Nullable<int> _upt_idx;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BOARD_LIST"/> class.
        /// </summary>
        public BOARD_LIST()
        {
        }

        /// <summary>
        /// Gets or sets the 'BOARD_LIST_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int BOARD_LIST_IDX
        {
            get
            {
                return this._board_list_idx;
            }
            set
            {
                // Equal values return at once; otherwise the new key is validated, stored and
                // announced with RaisePropertyChanged only, not the changing/changed pair the
                // other data setters use.
                if ((this._board_list_idx != value))
                {
                    // Validation runs before the write, so a value that ValidateProperty rejects
                    // by throwing leaves the old key in place.
                    this.ValidateProperty("BOARD_LIST_IDX", value);
                    this._board_list_idx = value;
                    this.RaisePropertyChanged("BOARD_LIST_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_MAIN_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int BOARD_MAIN_IDX
        {
            get
            {
                return this._board_main_idx;
            }
            set
            {
                if ((this._board_main_idx != value))
                {
                    // Changing is raised before validation and the write, and Changed after, so
                    // the entity records the change and listeners see the new value only once it
                    // is stored; this setter does not itself update the BoardMain reference.
                    this.RaiseDataMemberChanging("BOARD_MAIN_IDX");
                    this.ValidateProperty("BOARD_MAIN_IDX", value);
                    this._board_main_idx = value;
                    this.RaiseDataMemberChanged("BOARD_MAIN_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the associated <see cref="BOARD_MAIN"/> entity.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("BOARD_MAIN_BOARD_LIST", "BOARD_MAIN_IDX", "BOARD_MAIN_IDX", IsForeignKey=true)]
        public BOARD_MAIN BoardMain
        {
            get
            {
                // The reference is created on first read with FilterBoardMain, which picks the
                // board whose key equals BOARD_MAIN_IDX.
                if ((this._boardMain == null))
                {
                    this._boardMain = new EntityRef<BOARD_MAIN>(this, "BoardMain", this.FilterBoardMain);
                }
                return this._boardMain.Entity;
            }
            set
            {
                // Reading through the property rather than the field also guarantees that
                // _boardMain exists before the steps below use it.
                var previousValue = this.BoardMain;
                // Reference comparison: assigning the same board again, or null when already null,
                // does nothing, and this early return is also what stops the nested calls made by
                // the collection callbacks.
                if ((previousValue != value))
                {
                    // Validation comes before any state changes, so a rejected value leaves the
                    // key, the reference and both collections as they were.
                    this.ValidateProperty("BoardMain", value);
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove because Remove runs
                        // BOARD_MAIN.DetachBoardLists, which sets BoardMain back to null; that
                        // nested call then finds null as both old and new value and returns
                        // without looping.
                        this._boardMain.Entity = null;
                        previousValue.BoardLists.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Copy the board's key: a board with BOARD_MAIN_IDX 7 makes this post's
                        // BOARD_MAIN_IDX 7 before the reference is set, so FilterBoardMain agrees
                        // with the new reference.
                        this.BOARD_MAIN_IDX = value.BOARD_MAIN_IDX;
                    }
                    else
                    {
                        // Clearing the board resets the key to 0, the int default.
                        this.BOARD_MAIN_IDX = default(int);
                    }
                    // The reference is stored before Add because Add runs AttachBoardLists, which
                    // assigns this board to BoardMain again; that nested call sees the same
                    // instance as the previous value and returns.
                    this._boardMain.Entity = value;
                    if ((value != null))
                    {
                        value.BoardLists.Add(this);
                    }
                    // Only a property notification is raised for the reference itself; the key
                    // change above already went through the data-member notifications.
                    this.RaisePropertyChanged("BoardMain");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'LIST_ATTACH_YN' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIST_ATTACH_YN
        {
            get
            {
                return this._list_attach_yn;
            }
            set
            {
                if ((this._list_attach_yn != value))
                {
                    this.RaiseDataMemberChanging("LIST_ATTACH_YN");
                    this.ValidateProperty("LIST_ATTACH_YN", value);
                    this._list_attach_yn = value;
                    this.RaiseDataMemberChanged("LIST_ATTACH_YN");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_COMPLETE_GB' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LIST_COMPLETE_GB
        {
            get
            {
                return this._list_complete_gb;
            }
            set
            {
                if ((this._list_complete_gb != value))
                {
                    this.RaiseDataMemberChanging("LIST_COMPLETE_GB");
                    this.ValidateProperty("LIST_COMPLETE_GB", value);
                    this._list_complete_gb = value;
                    this.RaiseDataMemberChanged("LIST_COMPLETE_GB");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_CONTENT' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LIST_CONTENT
        {
            get
            {
                return this._list_content;
            }
            set
            {
                // Strings compare by value here, so assigning an equal string raises no events;
                // the same equality guard applies to every data setter in this class.
                if ((this._list_content != value))
                {
                    this.RaiseDataMemberChanging("LIST_CONTENT");
                    this.ValidateProperty("LIST_CONTENT", value);
                    this._list_content = value;
                    this.RaiseDataMemberChanged("LIST_CONTENT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_GOOD_COUNT' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LIST_GOOD_COUNT
        {
            get
            {
                return this._list_good_count;
            }
            set
            {
                if ((this._list_good_count != value))
                {
                    this.RaiseDataMemberChanging("LIST_GOOD_COUNT");
                    this.ValidateProperty("LIST_GOOD_COUNT", value);
                    this._list_good_count = value;
                    this.RaiseDataMemberChanged("LIST_GOOD_COUNT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_KIND' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string LIST_KIND
        {
            get
            {
                return this._list_kind;
            }
            set
            {
                if ((this._list_kind != value))
                {
                    this.RaiseDataMemberChanging("LIST_KIND");
                    // StringLength(4000) on this property means ValidateProperty rejects a string
                    // longer than 4000 characters by throwing, and the field keeps its old value;
                    // LIST_TITLE, LIST_PASSWORD and LIST_WRITER_NAME carry the same limit.
                    this.ValidateProperty("LIST_KIND", value);
                    this._list_kind = value;
                    this.RaiseDataMemberChanged("LIST_KIND");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_LEVEL' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LIST_LEVEL
        {
            get
            {
                return this._list_level;
            }
            set
            {
                if ((this._list_level != value))
                {
                    this.RaiseDataMemberChanging("LIST_LEVEL");
                    this.ValidateProperty("LIST_LEVEL", value);
                    this._list_level = value;
                    this.RaiseDataMemberChanged("LIST_LEVEL");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_OPEN_YN' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIST_OPEN_YN
        {
            get
            {
                return this._list_open_yn;
            }
            set
            {
                if ((this._list_open_yn != value))
                {
                    this.RaiseDataMemberChanging("LIST_OPEN_YN");
                    this.ValidateProperty("LIST_OPEN_YN", value);
                    this._list_open_yn = value;
                    this.RaiseDataMemberChanged("LIST_OPEN_YN");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_PASSWORD' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Password)]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string LIST_PASSWORD
        {
            get
            {
                return this._list_password;
            }
            set
            {
                if ((this._list_password != value))
                {
                    this.RaiseDataMemberChanging("LIST_PASSWORD");
                    this.ValidateProperty("LIST_PASSWORD", value);
                    this._list_password = value;
                    this.RaiseDataMemberChanged("LIST_PASSWORD");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_PUBLIC_GB' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LIST_PUBLIC_GB
        {
            get
            {
                return this._list_public_gb;
            }
            set
            {
                if ((this._list_public_gb != value))
                {
                    this.RaiseDataMemberChanging("LIST_PUBLIC_GB");
                    this.ValidateProperty("LIST_PUBLIC_GB", value);
                    this._list_public_gb = value;
                    this.RaiseDataMemberChanged("LIST_PUBLIC_GB");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_SEQ' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LIST_SEQ
        {
            get
            {
                return this._list_seq;
            }
            set
            {
                if ((this._list_seq != value))
                {
                    this.RaiseDataMemberChanging("LIST_SEQ");
                    this.ValidateProperty("LIST_SEQ", value);
                    this._list_seq = value;
                    this.RaiseDataMemberChanged("LIST_SEQ");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_TITLE' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string LIST_TITLE
        {
            get
            {
                return this._list_title;
            }
            set
            {
                if ((this._list_title != value))
                {
                    this.RaiseDataMemberChanging("LIST_TITLE");
                    this.ValidateProperty("LIST_TITLE", value);
                    this._list_title = value;
                    this.RaiseDataMemberChanged("LIST_TITLE");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_VIEW_COUNT' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LIST_VIEW_COUNT
        {
            get
            {
                return this._list_view_count;
            }
            set
            {
                if ((this._list_view_count != value))
                {
                    this.RaiseDataMemberChanging("LIST_VIEW_COUNT");
                    // The setter only stores what it is given, so any count change must be made by
                    // the caller as a read, add and assign.
                    this.ValidateProperty("LIST_VIEW_COUNT", value);
                    this._list_view_count = value;
                    this.RaiseDataMemberChanged("LIST_VIEW_COUNT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LIST_WRITER_NAME' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string LIST_WRITER_NAME
        {
            get
            {
                return this._list_writer_name;
            }
            set
            {
                if ((this._list_writer_name != value))
                {
                    this.RaiseDataMemberChanging("LIST_WRITER_NAME");
                    this.ValidateProperty("LIST_WRITER_NAME", value);
                    this._list_writer_name = value;
                    this.RaiseDataMemberChanged("LIST_WRITER_NAME");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MST_MEMBER_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int MST_MEMBER_IDX
        {
            get
            {
                return this._mst_member_idx;
            }
            set
            {
                if ((this._mst_member_idx != value))
                {
                    this.RaiseDataMemberChanging("MST_MEMBER_IDX");
                    // Writing this key directly skips the collection bookkeeping; that work
                    // happens only when the MstMember reference itself is assigned.
                    this.ValidateProperty("MST_MEMBER_IDX", value);
                    this._mst_member_idx = value;
                    this.RaiseDataMemberChanged("MST_MEMBER_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the associated <see cref="MST_MEMBER"/> entity.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("MST_MEMBER_BOARD_LIST", "MST_MEMBER_IDX", "MST_MEMBER_IDX", IsForeignKey=true)]
        public MST_MEMBER MstMember
        {
            get
            {
                if ((this._mstMember == null))
                {
                    // Created on first read with FilterMstMember, which matches the member whose
                    // MST_MEMBER_IDX equals this post's key.
                    this._mstMember = new EntityRef<MST_MEMBER>(this, "MstMember", this.FilterMstMember);
                }
                return this._mstMember.Entity;
            }
            set
            {
                // Follows the same sequence as the BoardMain setter: reading the property creates
                // _mstMember if needed, and an identical instance returns early.
                var previousValue = this.MstMember;
                if ((previousValue != value))
                {
                    this.ValidateProperty("MstMember", value);
                    if ((previousValue != null))
                    {
                        // Cleared before the old member's BoardLists.Remove, so a nested
                        // assignment of null during that call finds no previous value and returns.
                        this._mstMember.Entity = null;
                        previousValue.BoardLists.Remove(this);
                    }
                    if ((value != null))
                    {
                        // For example, a member with MST_MEMBER_IDX 42 sets this post's
                        // MST_MEMBER_IDX to 42; null resets it to 0 below.
                        this.MST_MEMBER_IDX = value.MST_MEMBER_IDX;
                    }
                    else
                    {
                        this.MST_MEMBER_IDX = default(int);
                    }
                    // Stored before BoardLists.Add, so a nested assignment of this same member
                    // during Add returns at once.
                    this._mstMember.Entity = value;
                    if ((value != null))
                    {
                        value.BoardLists.Add(this);
                    }
                    this.RaisePropertyChanged("MstMember");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'REG_DT' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime REG_DT
        {
            get
            {
                return this._reg_dt;
            }
            set
            {
                if ((this._reg_dt != value))
                {
                    this.RaiseDataMemberChanging("REG_DT");
                    this.ValidateProperty("REG_DT", value);
                    this._reg_dt = value;
                    this.RaiseDataMemberChanged("REG_DT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'REG_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int REG_IDX
        {
            get
            {
                return this._reg_idx;
            }
            set
            {
                if ((this._reg_idx != value))
                {
                    this.RaiseDataMemberChanging("REG_IDX");
                    this.ValidateProperty("REG_IDX", value);
                    this._reg_idx = value;
                    this.RaiseDataMemberChanged("REG_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UPT_DT' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UPT_DT
        {
            get
            {
                return this._upt_dt;
            }
            set
            {
                // Nullable comparison: null to null counts as equal and raises nothing, while null
                // to a date, or one date to another, goes through the full sequence.
                if ((this._upt_dt != value))
                {
                    this.RaiseDataMemberChanging("UPT_DT");
                    this.ValidateProperty("UPT_DT", value);
                    this._upt_dt = value;
                    this.RaiseDataMemberChanged("UPT_DT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UPT_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UPT_IDX
        {
            get
            {
                return this._upt_idx;
            }
            set
            {
                // Same nullable rule as UPT_DT: only a real change of the number, or of whether
                // one is present, raises events.
                if ((this._upt_idx != value))
                {
                    this.RaiseDataMemberChanging("UPT_IDX");
                    this.ValidateProperty("UPT_IDX", value);
                    this._upt_idx = value;
                    this.RaiseDataMemberChanged("UPT_IDX");
                }
            }
        }

        /// <summary>
        /// Gets the collection of associated <see cref="BOARD_ATTACH"/> entities.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("BOARD_LIST_BOARD_ATTACH", "BOARD_LIST_IDX", "BOARD_LIST_IDX")]
        public EntityCollection<BOARD_ATTACH> BoardAttachs
        {
            get
            {
                if ((this._boardAttachs == null))
                {
                    // The collection is built once with three callbacks: FilterBoardAttachs
                    // decides which loaded attachments belong here, while AttachBoardAttachs and
                    // DetachBoardAttachs run as items are added or removed.
                    this._boardAttachs = new EntityCollection<BOARD_ATTACH>(this, "BoardAttachs", this.FilterBoardAttachs, this.AttachBoardAttachs, this.DetachBoardAttachs);
                }
                return this._boardAttachs;
            }
        }
        
        /// <summary>
        /// Points an attachment added to this post back to this instance.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        private void AttachBoardAttachs(BOARD_ATTACH entity)
        {
            // Called when an attachment is added to BoardAttachs; it assigns this post to the
            // attachment's BoardList so both sides refer to each other.
            entity.BoardList = this;
        }
        
        /// <summary>
        /// Clears the back reference of an attachment removed from this post.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        private void DetachBoardAttachs(BOARD_ATTACH entity)
        {
            // Called on removal from BoardAttachs; assigning null clears the attachment's side of
            // the link.
            entity.BoardList = null;
        }
        
        /// <summary>
        /// Filter method for the attachments of this post.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        /// <returns>true if the related entity is related to this instance; otherwise false.</returns>
        private bool FilterBoardAttachs(BOARD_ATTACH entity)
        {
            // Matches on key equality: a post with BOARD_LIST_IDX 12 collects every attachment
            // whose BOARD_LIST_IDX is 12, and a new post whose key is still 0 matches children
            // whose key is 0.
            return (entity.BOARD_LIST_IDX == this.BOARD_LIST_IDX);
        }

        /// <summary>
        /// Filter method for the board of this post.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        /// <returns>true if the related entity is related to this instance; otherwise false.</returns>
        private bool FilterBoardMain(BOARD_MAIN entity)
        {
            // Compared against the current BOARD_MAIN_IDX, which the BoardMain setter updates
            // before it stores the reference.
            return (entity.BOARD_MAIN_IDX == this.BOARD_MAIN_IDX);
        }

        /// <summary>
        /// Gets the collection of associated <see cref="BOARD_REPLY"/> entities.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("BOARD_LIST_BOARD_REPLY", "BOARD_LIST_IDX", "BOARD_LIST_IDX")]
        public EntityCollection<BOARD_REPLY> BoardReplys
        {
            get
            {
                if ((this._boardReplys == null))
                {
                    // Built once, like BoardAttachs, with the reply filter and the attach and
                    // detach callbacks below.
                    this._boardReplys = new EntityCollection<BOARD_REPLY>(this, "BoardReplys", this.FilterBoardReplys, this.AttachBoardReplys, this.DetachBoardReplys);
                }
                return this._boardReplys;
            }
        }
        
        /// <summary>
        /// Points a reply added to this post back to this instance.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        private void AttachBoardReplys(BOARD_REPLY entity)
        {
            // Runs when a reply is added to BoardReplys; assigning this post to the reply's
            // BoardList makes the reply copy this post's BOARD_LIST_IDX and hold this post as its
            // reference.
            entity.BoardList = this;
        }
        
        /// <summary>
        /// Clears the back reference of a reply removed from this post.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        private void DetachBoardReplys(BOARD_REPLY entity)
        {
            // Runs on removal from BoardReplys; the reply's BoardList setter then drops its
            // reference and resets the reply's BOARD_LIST_IDX to 0.
            entity.BoardList = null;
        }
        
        /// <summary>
        /// Filter method for the replies of this post.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        /// <returns>true if the related entity is related to this instance; otherwise false.</returns>
        private bool FilterBoardReplys(BOARD_REPLY entity)
        {
            // Post 12 collects replies with BOARD_LIST_IDX 12; because the reply's setter copies
            // the key before storing the reference, a reply linked through BoardList already
            // satisfies this filter.
            return (entity.BOARD_LIST_IDX == this.BOARD_LIST_IDX);
        }

        /// <summary>
        /// Filter method for the member who wrote this post.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        /// <returns>true if the related entity is related to this instance; otherwise false.</returns>
        private bool FilterMstMember(MST_MEMBER entity)
        {
            // Compared against MST_MEMBER_IDX, which the MstMember setter writes before it stores
            // the reference.
            return (entity.MST_MEMBER_IDX == this.MST_MEMBER_IDX);
        }
        
        /// <summary>
        /// Gets the primary key of this 'BOARD_LIST'.
        /// </summary>
        public override object GetIdentity()
        {
            // Returns the key field boxed as an object, so identity follows BOARD_LIST_IDX alone;
            // two instances with key 12 report equal identities.
            return this._board_list_idx;
        }
    }
}
