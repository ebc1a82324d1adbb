/*
 * Client-side entity for one reply, built on the RIA Services Entity base. It holds content, audit
 * fields, its own key BOARD_REPLY_IDX, and BOARD_LIST_IDX naming the post it belongs to. The
 * BoardList reference is created lazily and kept in step with that integer and with the post's
 * BoardReplys collection. Assigning a post copies its key, removes this reply from the old post's
 * collection and adds it to the new one. The post's attach and detach callbacks call back into the
 * same setter, which then returns early.
 */
namespace SL5_BOARD.Web.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 게시판 댓글 정보
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/SL5_BOARD.Web.Model")]
    public sealed partial class BOARD_REPLY : Entity
    {
        
        /// <summary>
        /// Foreign key to the post; the BoardList setter writes it (0 when cleared), and both
        /// FilterBoardList and BOARD_LIST.FilterBoardReplys compare against it.
        /// </summary>
        private int _board_list_idx;
        
        private int _board_reply_idx;
        
        /// <summary>
        /// Created by the BoardList getter; the setter reads the property first, so this field
        /// exists before its Entity is written.
        /// </summary>
        private EntityRef<BOARD_LIST> _boardList;
        
        private System.DateTime _reg_dt;
        
        private int _reg_idx;
        
        private string _reply_content;
        
        private System.Nullable<System.DateTime> _upt_dt;
        
        private System.Nullable<int> _upt_idx;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BOARD_REPLY"/> class.
        /// </summary>
        public BOARD_REPLY()
        {
        }

        /// <summary>
        /// Gets or sets the 'BOARD_LIST_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int BOARD_LIST_IDX
        {
            get
            {
                return this._board_list_idx;
            }
            set
            {
                if ((this._board_list_idx != value))
                {
                    // Setting the integer directly does not itself change BoardList or move this
                    // reply between collections; only the BoardList setter does that.
                    this.RaiseDataMemberChanging("BOARD_LIST_IDX");
                    this.ValidateProperty("BOARD_LIST_IDX", value);
                    this._board_list_idx = value;
                    this.RaiseDataMemberChanged("BOARD_LIST_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_REPLY_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int BOARD_REPLY_IDX
        {
            get
            {
                return this._board_reply_idx;
            }
            set
            {
                // The key setter raises only a property notification, not the changing/changed
                // pair used by the data members.
                if ((this._board_reply_idx != value))
                {
                    this.ValidateProperty("BOARD_REPLY_IDX", value);
                    this._board_reply_idx = value;
                    this.RaisePropertyChanged("BOARD_REPLY_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the associated <see cref="BOARD_LIST"/> entity.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("BOARD_LIST_BOARD_REPLY", "BOARD_LIST_IDX", "BOARD_LIST_IDX", IsForeignKey=true)]
        public BOARD_LIST BoardList
        {
            get
            {
                if ((this._boardList == null))
                {
                    // Created on first read with FilterBoardList, which matches the post whose
                    // BOARD_LIST_IDX equals this reply's.
                    this._boardList = new EntityRef<BOARD_LIST>(this, "BoardList", this.FilterBoardList);
                }
                return this._boardList.Entity;
            }
            set
            {
                var previousValue = this.BoardList;
                // The same instance, or null onto null, returns at once; this is what ends the
                // nested calls from BOARD_LIST.AttachBoardReplys and DetachBoardReplys.
                if ((previousValue != value))
                {
                    this.ValidateProperty("BoardList", value);
                    if ((previousValue != null))
                    {
                        // Cleared before Remove because Remove runs DetachBoardReplys, which
                        // assigns null here again; that nested call then finds null already stored
                        // and returns.
                        this._boardList.Entity = null;
                        previousValue.BoardReplys.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Moving the reply to post 12 sets BOARD_LIST_IDX to 12 before the
                        // reference is stored, so FilterBoardList and the post's FilterBoardReplys
                        // both match.
                        this.BOARD_LIST_IDX = value.BOARD_LIST_IDX;
                    }
                    else
                    {
                        // Clearing the post resets the key to 0, the int default.
                        this.BOARD_LIST_IDX = default(int);
                    }
                    // Stored before Add because Add runs AttachBoardReplys, which assigns this
                    // same post again and returns early since it is already the previous value.
                    this._boardList.Entity = value;
                    if ((value != null))
                    {
                        value.BoardReplys.Add(this);
                    }
                    // Only a property notification is raised for the reference; the key change
                    // above already went through the data-member notifications.
                    this.RaisePropertyChanged("BoardList");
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
        /// Gets or sets the 'REPLY_CONTENT' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string REPLY_CONTENT
        {
            get
            {
                return this._reply_content;
            }
            set
            {
                // Compared by value; StringLength(4000) makes ValidateProperty reject longer text
                // by throwing, leaving the old content in place.
                if ((this._reply_content != value))
                {
                    this.RaiseDataMemberChanging("REPLY_CONTENT");
                    this.ValidateProperty("REPLY_CONTENT", value);
                    this._reply_content = value;
                    this.RaiseDataMemberChanged("REPLY_CONTENT");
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
                // Nullable comparison: null to null counts as equal and raises nothing.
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
        /// Filter method for the post this reply belongs to.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        /// <returns>true if the related entity is related to this instance; otherwise false.</returns>
        private bool FilterBoardList(BOARD_LIST entity)
        {
            return (entity.BOARD_LIST_IDX == this.BOARD_LIST_IDX);
        }
        
        /// <summary>
        /// Gets the primary key of this 'BOARD_REPLY'.
        /// </summary>
        public override object GetIdentity()
        {
            // Returns the reply key boxed as an object, so identity follows BOARD_REPLY_IDX alone
            // and not the post the reply belongs to.
            return this._board_reply_idx;
        }
    }
}
