/*
 * Client-side entity for one board, built on the RIA Services Entity base, with descriptive
 * columns, audit fields and BOARD_MAIN_IDX as its key. Data setters return early on an equal value
 * and otherwise validate, store and notify; the key setter raises only a property notification.
 * BoardLists is built lazily and ties posts to this board. Its filter selects posts whose
 * BOARD_MAIN_IDX matches, and its attach and detach callbacks assign or clear each post's
 * BoardMain. The post's setter in turn copies or resets the post's foreign key and moves it
 * between boards' collections.
 */
namespace SL5_BOARD.Web.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 게시판 마스터 정보
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/SL5_BOARD.Web.Model")]
    public sealed partial class BOARD_MAIN : Entity
    {
        
        /// <summary>
        /// Limited to 4000 characters by the StringLength attribute on its property, as are
        /// BOARD_NAME, BOARD_STATE and BOARD_TYPE.
        /// </summary>
        private string _board_desc;
        
        /// <summary>
        /// Primary key backing field; FilterBoardLists and GetIdentity read it, and
        /// BOARD_LIST.BoardMain copies it into each post assigned to this board.
        /// </summary>
        private int _board_main_idx;
        
        private string _board_name;
        
        private int _board_order;
        
        private string _board_state;
        
        private string _board_type;
        
        /// <summary>
        /// Created on first read of BoardLists and reused afterwards, so its callbacks are bound
        /// once per instance.
        /// </summary>
        private EntityCollection<BOARD_LIST> _boardLists;
        
        private bool _member_check;
        
        /// <summary>
        /// Non-nullable, so a new instance holds the DateTime default until a value is assigned.
        /// </summary>
        private System.DateTime _reg_dt;
        
        private int _reg_idx;
        
        /// <summary>
        /// Nullable update time; the setter treats null to null as no change.
        /// </summary>
        private System.Nullable<System.DateTime> _upt_dt;
        
        private System.Nullable<int> _upt_idx;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BOARD_MAIN"/> class.
        /// </summary>
        public BOARD_MAIN()
        {
        }

        /// <summary>
        /// Gets or sets the 'BOARD_DESC' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string BOARD_DESC
        {
            get
            {
                return this._board_desc;
            }
            set
            {
                // Equal strings, compared by value, return with no events; otherwise
                // ValidateProperty checks StringLength(4000) and throws on a longer string before
                // the field is written, leaving the old text.
                if ((this._board_desc != value))
                {
                    this.RaiseDataMemberChanging("BOARD_DESC");
                    this.ValidateProperty("BOARD_DESC", value);
                    this._board_desc = value;
                    this.RaiseDataMemberChanged("BOARD_DESC");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_MAIN_IDX' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int BOARD_MAIN_IDX
        {
            get
            {
                return this._board_main_idx;
            }
            set
            {
                // This setter does not update the BOARD_MAIN_IDX of posts already linked to this
                // board, and FilterBoardLists compares against whatever value is stored here.
                if ((this._board_main_idx != value))
                {
                    // Validation precedes the write, so a value rejected by throwing leaves the
                    // key unchanged.
                    this.ValidateProperty("BOARD_MAIN_IDX", value);
                    this._board_main_idx = value;
                    this.RaisePropertyChanged("BOARD_MAIN_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_NAME' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string BOARD_NAME
        {
            get
            {
                return this._board_name;
            }
            set
            {
                if ((this._board_name != value))
                {
                    this.RaiseDataMemberChanging("BOARD_NAME");
                    this.ValidateProperty("BOARD_NAME", value);
                    this._board_name = value;
                    this.RaiseDataMemberChanged("BOARD_NAME");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_ORDER' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BOARD_ORDER
        {
            get
            {
                return this._board_order;
            }
            set
            {
                if ((this._board_order != value))
                {
                    // Integer comparison: reassigning the same order raises nothing.
                    this.RaiseDataMemberChanging("BOARD_ORDER");
                    this.ValidateProperty("BOARD_ORDER", value);
                    this._board_order = value;
                    this.RaiseDataMemberChanged("BOARD_ORDER");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_STATE' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string BOARD_STATE
        {
            get
            {
                return this._board_state;
            }
            set
            {
                if ((this._board_state != value))
                {
                    this.RaiseDataMemberChanging("BOARD_STATE");
                    this.ValidateProperty("BOARD_STATE", value);
                    this._board_state = value;
                    this.RaiseDataMemberChanged("BOARD_STATE");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_TYPE' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(4000)]
        public string BOARD_TYPE
        {
            get
            {
                return this._board_type;
            }
            set
            {
                if ((this._board_type != value))
                {
                    this.RaiseDataMemberChanging("BOARD_TYPE");
                    this.ValidateProperty("BOARD_TYPE", value);
                    this._board_type = value;
                    this.RaiseDataMemberChanged("BOARD_TYPE");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MEMBER_CHECK' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MEMBER_CHECK
        {
            get
            {
                return this._member_check;
            }
            set
            {
                if ((this._member_check != value))
                {
                    this.RaiseDataMemberChanging("MEMBER_CHECK");
                    this.ValidateProperty("MEMBER_CHECK", value);
                    this._member_check = value;
                    this.RaiseDataMemberChanged("MEMBER_CHECK");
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
                    // DateTime values compare by ticks here, so two times that differ by even one
                    // tick count as a change and raise both notifications.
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
                // Nullable comparison: null to null is equal and raises nothing, while null to a
                // date or one date to another goes through the full sequence.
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
                    // Same nullable rule as UPT_DT, applied to the update index.
                    this.RaiseDataMemberChanging("UPT_IDX");
                    this.ValidateProperty("UPT_IDX", value);
                    this._upt_idx = value;
                    this.RaiseDataMemberChanged("UPT_IDX");
                }
            }
        }

        /// <summary>
        /// Gets the collection of associated <see cref="BOARD_LIST"/> entities.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("BOARD_MAIN_BOARD_LIST", "BOARD_MAIN_IDX", "BOARD_MAIN_IDX")]
        public EntityCollection<BOARD_LIST> BoardLists
        {
            get
            {
                if ((this._boardLists == null))
                {
                    // The collection is built once with FilterBoardLists to choose which loaded
                    // posts belong here, and with AttachBoardLists and DetachBoardLists to run on
                    // Add and Remove.
                    this._boardLists = new EntityCollection<BOARD_LIST>(this, "BoardLists", this.FilterBoardLists, this.AttachBoardLists, this.DetachBoardLists);
                }
                return this._boardLists;
            }
        }
        
        /// <summary>
        /// Points a post added to this board back to this instance.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        private void AttachBoardLists(BOARD_LIST entity)
        {
            // Runs when a post is added to BoardLists; the post's BoardMain setter copies this
            // board's key into the post's BOARD_MAIN_IDX and then stores this board as the post's
            // reference.
            entity.BoardMain = this;
        }
        
        /// <summary>
        /// Clears the back reference of a post removed from this board.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        private void DetachBoardLists(BOARD_LIST entity)
        {
            // Runs on removal from BoardLists; the post's BoardMain setter clears its reference
            // and resets its BOARD_MAIN_IDX to 0, so a post on board 7 ends with key 0.
            entity.BoardMain = null;
        }
        
        /// <summary>
        /// Filter method for the posts of this board.
        /// </summary>
        /// <param name="entity">The related entity.</param>
        /// <returns>true if the related entity is related to this instance; otherwise false.</returns>
        private bool FilterBoardLists(BOARD_LIST entity)
        {
            // Board 7 collects every post whose BOARD_MAIN_IDX is 7; a post whose key is still 0
            // matches only a board whose key is 0.
            return (entity.BOARD_MAIN_IDX == this.BOARD_MAIN_IDX);
        }
        
        /// <summary>
        /// Gets the primary key of this 'BOARD_MAIN'.
        /// </summary>
        public override object GetIdentity()
        {
            // Returns the key field boxed as an object, so identity depends on BOARD_MAIN_IDX
            // alone.
            return this._board_main_idx;
        }
    }
}
