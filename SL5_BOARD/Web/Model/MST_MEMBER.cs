/*
 * Client-side entity for one member row, serialized under the stated data contract namespace and
 * tracked by a RIA Services DomainContext. Each data property uses one setter pattern: return
 * early on an equal value, announce the coming change, validate against the property's attributes,
 * store the field, then announce the completed change. MST_MEMBER_IDX is the key: it skips the
 * data-member change pair, is editable only for its initial value, and is what GetIdentity gives
 * the context for identity lookups. BoardLists exposes related BOARD_LIST entities and keeps their
 * back references in step through filter, attach and detach callbacks.
 */
#pragma warning disable 1591

namespace SL5_BOARD.Web.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'MST_MEMBER' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SL5_BOARD.Web.Model")]
    public sealed class MST_MEMBER : Entity
    {
        /// <summary>
        /// Null until BoardLists is first read, which creates it.
        /// </summary>
        private EntityCollection<BOARD_LIST> _boardLists;
        private string _description;
        private string _email;
        private bool _email_receive;
        private string _etc;
        private string _hobby;
        private string _interest;
        private string _job;
        /// <summary>
        /// Non-nullable dates hold DateTime.MinValue until assigned; MstMember.Adding fills
        /// LAST_LOGIN_DT and REG_DT before staging.
        /// </summary>
        private DateTime _last_login_dt;
        private string _member_grade;
        private string _member_name;
        private int _member_score;
        /// <summary>
        /// Backing field for the key, also returned by GetIdentity.
        /// </summary>
        private int _mst_member_idx;
        private string _nick_name;
        private string _password;
        private DateTime _reg_dt;
        private int _reg_idx;
        private int _status;
        /// <summary>
        /// Nullable update stamp and updater index; null means they were never set.
        /// </summary>
        private DateTime? _upt_dt;
        private int? _upt_idx;
        
        public MST_MEMBER()
        {
        }
        
        /// <summary>
        /// StringLength(4000) is enforced by ValidateProperty in the setter, so a longer value
        /// throws before the field changes.
        /// </summary>
        [DataMember()]
        [StringLength(4000)]
        public string DESCRIPTION
        {
            get
            {
                return this._description;
            }
            set
            {
                // String inequality compares by value, so null and "" count as different and
                // switching between them raises the change pair.
                if ((this._description != value))
                {
                    // The change is announced before the field is overwritten so that the context
                    // can record the prior state for change tracking.
                    this.RaiseDataMemberChanging("DESCRIPTION");
                    // Throws a ValidationException when the value breaks an attribute; since
                    // assignment comes after, _description keeps its old value.
                    this.ValidateProperty("DESCRIPTION", value);
                    this._description = value;
                    // Completes the change pair, so bindings on DESCRIPTION see the new value from
                    // here.
                    this.RaiseDataMemberChanged("DESCRIPTION");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string EMAIL
        {
            get
            {
                return this._email;
            }
            set
            {
                if ((this._email != value))
                {
                    this.RaiseDataMemberChanging("EMAIL");
                    // Only the 4000-character limit applies here. Whether an address is taken is
                    // queried separately through MstMember.DuplicationCheck.
                    this.ValidateProperty("EMAIL", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("EMAIL");
                }
            }
        }
        
        [DataMember()]
        public bool EMAIL_RECEIVE
        {
            get
            {
                return this._email_receive;
            }
            set
            {
                // A bool defaults to false, so a new member does not receive email unless this is
                // set.
                if ((this._email_receive != value))
                {
                    this.RaiseDataMemberChanging("EMAIL_RECEIVE");
                    this.ValidateProperty("EMAIL_RECEIVE", value);
                    this._email_receive = value;
                    this.RaiseDataMemberChanged("EMAIL_RECEIVE");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string ETC
        {
            get
            {
                return this._etc;
            }
            set
            {
                if ((this._etc != value))
                {
                    this.RaiseDataMemberChanging("ETC");
                    this.ValidateProperty("ETC", value);
                    this._etc = value;
                    this.RaiseDataMemberChanged("ETC");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string HOBBY
        {
            get
            {
                return this._hobby;
            }
            set
            {
                if ((this._hobby != value))
                {
                    this.RaiseDataMemberChanging("HOBBY");
                    this.ValidateProperty("HOBBY", value);
                    this._hobby = value;
                    this.RaiseDataMemberChanged("HOBBY");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string INTEREST
        {
            get
            {
                return this._interest;
            }
            set
            {
                if ((this._interest != value))
                {
                    this.RaiseDataMemberChanging("INTEREST");
                    this.ValidateProperty("INTEREST", value);
                    this._interest = value;
                    this.RaiseDataMemberChanged("INTEREST");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string JOB
        {
            get
            {
                return this._job;
            }
            set
            {
                if ((this._job != value))
                {
                    this.RaiseDataMemberChanging("JOB");
                    this.ValidateProperty("JOB", value);
                    this._job = value;
                    this.RaiseDataMemberChanged("JOB");
                }
            }
        }
        
        [DataMember()]
        public DateTime LAST_LOGIN_DT
        {
            get
            {
                return this._last_login_dt;
            }
            set
            {
                // DateTime equality compares ticks, so a value that differs by a single tick still
                // raises the change pair.
                if ((this._last_login_dt != value))
                {
                    this.RaiseDataMemberChanging("LAST_LOGIN_DT");
                    this.ValidateProperty("LAST_LOGIN_DT", value);
                    this._last_login_dt = value;
                    this.RaiseDataMemberChanged("LAST_LOGIN_DT");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string MEMBER_GRADE
        {
            get
            {
                return this._member_grade;
            }
            set
            {
                if ((this._member_grade != value))
                {
                    this.RaiseDataMemberChanging("MEMBER_GRADE");
                    this.ValidateProperty("MEMBER_GRADE", value);
                    this._member_grade = value;
                    this.RaiseDataMemberChanged("MEMBER_GRADE");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string MEMBER_NAME
        {
            get
            {
                return this._member_name;
            }
            set
            {
                if ((this._member_name != value))
                {
                    this.RaiseDataMemberChanging("MEMBER_NAME");
                    this.ValidateProperty("MEMBER_NAME", value);
                    this._member_name = value;
                    this.RaiseDataMemberChanged("MEMBER_NAME");
                }
            }
        }
        
        [DataMember()]
        public int MEMBER_SCORE
        {
            get
            {
                return this._member_score;
            }
            set
            {
                // This is a plain int with no range attribute, so negative scores pass validation.
                if ((this._member_score != value))
                {
                    this.RaiseDataMemberChanging("MEMBER_SCORE");
                    this.ValidateProperty("MEMBER_SCORE", value);
                    this._member_score = value;
                    this.RaiseDataMemberChanged("MEMBER_SCORE");
                }
            }
        }
        
        /// <summary>
        /// Together, Key, RoundtripOriginal and Editable(false, AllowInitialValue=true) let the id
        /// be set while the entity is new and reject later edits in validation. The original value
        /// also travels back on submit so the server can locate the row.
        /// </summary>
        [Key()]
        [DataMember()]
        [RoundtripOriginal()]
        [Editable(false, AllowInitialValue=true)]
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
                    // Unlike the data properties, the key raises only RaisePropertyChanged without
                    // the changing/changed pair, so setting it is not recorded as an edit.
                    this.ValidateProperty("MST_MEMBER_IDX", value);
                    this._mst_member_idx = value;
                    this.RaisePropertyChanged("MST_MEMBER_IDX");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string NICK_NAME
        {
            get
            {
                return this._nick_name;
            }
            set
            {
                if ((this._nick_name != value))
                {
                    this.RaiseDataMemberChanging("NICK_NAME");
                    this.ValidateProperty("NICK_NAME", value);
                    this._nick_name = value;
                    this.RaiseDataMemberChanged("NICK_NAME");
                }
            }
        }
        
        [DataMember()]
        [StringLength(4000)]
        public string PASSWORD
        {
            get
            {
                return this._password;
            }
            set
            {
                if ((this._password != value))
                {
                    this.RaiseDataMemberChanging("PASSWORD");
                    this.ValidateProperty("PASSWORD", value);
                    this._password = value;
                    this.RaiseDataMemberChanged("PASSWORD");
                }
            }
        }
        
        [DataMember()]
        public DateTime REG_DT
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
        
        [DataMember()]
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
        
        [DataMember()]
        public int STATUS
        {
            get
            {
                return this._status;
            }
            set
            {
                // A plain int with no range attribute, so any value passes validation.
                if ((this._status != value))
                {
                    this.RaiseDataMemberChanging("STATUS");
                    this.ValidateProperty("STATUS", value);
                    this._status = value;
                    this.RaiseDataMemberChanged("STATUS");
                }
            }
        }
        
        [DataMember()]
        public DateTime? UPT_DT
        {
            get
            {
                return this._upt_dt;
            }
            set
            {
                // This is a lifted comparison on DateTime?: null against null is equal and skips
                // the body, while null to a value or back counts as a change.
                if ((this._upt_dt != value))
                {
                    this.RaiseDataMemberChanging("UPT_DT");
                    this.ValidateProperty("UPT_DT", value);
                    this._upt_dt = value;
                    this.RaiseDataMemberChanged("UPT_DT");
                }
            }
        }
        
        [DataMember()]
        public int? UPT_IDX
        {
            get
            {
                return this._upt_idx;
            }
            set
            {
                // Uses the same nullable comparison as UPT_DT; assigning null clears the updater
                // index and raises the change pair.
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
        /// Pairs this member's MST_MEMBER_IDX with BOARD_LIST.MST_MEMBER_IDX as the foreign key.
        /// </summary>
        [Association("MST_MEMBER_BOARD_LIST", "MST_MEMBER_IDX", "MST_MEMBER_IDX")]
        public EntityCollection<BOARD_LIST> BoardLists
        {
            get
            {
                // The collection is built on first access, so members whose boards are never read
                // carry none.
                if ((this._boardLists == null))
                {
                    // The collection lists cached BOARD_LIST entities that pass FilterBoardLists,
                    // and calls AttachBoardLists or DetachBoardLists when items are added or
                    // removed through it.
                    this._boardLists = new EntityCollection<BOARD_LIST>(this, "BoardLists", this.FilterBoardLists, this.AttachBoardLists, this.DetachBoardLists);
                }
                return this._boardLists;
            }
        }
        
        private void AttachBoardLists(BOARD_LIST entity)
        {
            // A board added through the collection gets its MstMember pointed back at this member.
            entity.MstMember = this;
        }
        
        private void DetachBoardLists(BOARD_LIST entity)
        {
            // A board removed through the collection has its back reference cleared, leaving it
            // with no owner.
            entity.MstMember = null;
        }

        private bool FilterBoardLists(BOARD_LIST entity)
        {
            // Membership is by key equality. With MST_MEMBER_IDX 7 only boards whose
            // MST_MEMBER_IDX is 7 appear, and an unsaved member still at key 0 matches boards also
            // at 0.
            return (entity.MST_MEMBER_IDX == this.MST_MEMBER_IDX);
        }
        
        /// <summary>
        /// This method returns the value of the MST_MEMBER_IDX key property.
        /// This method is used by the DomainContext infrastructure code and is not
        /// intended to be called directly in your code.
        /// </summary>
        /// <returns>
        /// The MST_MEMBER_IDX value.
        /// </returns>
        public override object GetIdentity()
        {
            // Instances with the same key yield equal identities, so reloading member 7 updates
            // the cached instance instead of adding a second one.
            return this._mst_member_idx;
        }
    }
}

#pragma warning restore 1591
