/*
 * Holds member state for the UI and runs member loads, login, the email duplicate check and change
 * submission against a BoardContext injected through MEF. Each server call is asynchronous, and
 * its callback sets bound properties such as ConditionData, LoginMember and MessageData, which
 * raise PropertyChanged for the view. Adding and Removing only stage changes in the context's
 * MST_MEMBERs set. Nothing reaches the server until Saving or SavingNewMember submits, and
 * Canceling discards what is staged. BoardDomainService must be composed before any method or
 * CollectionData is used.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.ServiceModel.DomainServices.Client;
using System.ComponentModel.Composition;
using SL5_BOARD.Web.Model;
using System.ComponentModel;
namespace SL5_BOARD.Models
{
    /// <summary>
    /// Exported under its own type so MEF consumers can import this model directly.
    /// </summary>
    [Export(typeof(MstMember))]
    public class MstMember : INotifyPropertyChanged
    {
        bool isNewMember = false;
        /// <summary>
        /// Filled by MEF composition and null until then; every query, submit and CollectionData
        /// read goes through it.
        /// </summary>
        [Import(typeof(BoardContext))]
        public BoardContext BoardDomainService { get; set; }
        #region INotifyPropertyChanged 멤버
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
        #endregion

        public bool IsNewMember
        {
            get { return isNewMember; }
            set { isNewMember = value; OnPropertyChanged("IsNewMember"); }
        }
        public EntitySet<MST_MEMBER> CollectionData
        {
            // A live view of the context's member set, including staged adds and removes, as
            // opposed to the query results kept in ConditionData.
            get { return BoardDomainService.Context.MST_MEMBERs; }
        }
        private MST_MEMBER currentData;
        public MST_MEMBER CurrentData
        {
            get { return currentData; }

            set
            {
                // PropertyChanged fires only when a different object is assigned; editing fields
                // of the same member raises nothing here.
                if (currentData != value)
                {
                    currentData = value;
                    OnPropertyChanged("CurrentData");
                }
            }
        }
        private ObservableCollection<MST_MEMBER> conditionData;
        public ObservableCollection<MST_MEMBER> ConditionData
        {
            get { return conditionData; }

            set
            {
                if (conditionData != value)
                {
                    conditionData = value;

                    OnPropertyChanged("ConditionData");
                }
            }
        }
        private MST_MEMBER loginMember;
        public MST_MEMBER LoginMember
        {
            get { return loginMember; }

            set
            {
                if (loginMember != value)
                {
                    loginMember = value;
                    OnPropertyChanged("LoginMember");
                }
            }

        }
        private string messageData;
        public string MessageData
        {
            get { return messageData; }

            // The stored text gets a "[yyyy-MM-dd HH:mm:ss] " prefix from the local clock, so it
            // never equals a raw message, and assigning the same message again still raises
            // MessageData.
            private set { if (messageData != value) { messageData = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + value; OnPropertyChanged("MessageData"); } }
        }
        private int maxCount;
        public int MaxCount
        {
            get { return maxCount; }

            private set { if (maxCount != value) { maxCount = value; OnPropertyChanged("MaxCount"); } }
        }
        public MstMember()
        {
            // ConditionData is created once here; loadComplete clears and refills this same
            // instance rather than replacing it.
            ConditionData = new ObservableCollection<MST_MEMBER>();
            PropertyChanged += new PropertyChangedEventHandler(MstMember_PropertyChanged);
        }

        void MstMember_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
        #region 조회
        public void Getting()
        {
            // Loads every member. IncludeTotalCount asks for the total that loadComplete tests
            // before refilling ConditionData.
            var query = BoardDomainService.Context.GetMstMemberQuery();
            query.IncludeTotalCount = true;
            // RefreshCurrent overwrites cached members with server values, so unsaved local edits
            // to loaded members are replaced.
            BoardDomainService.Context.Load(query, LoadBehavior.RefreshCurrent,
            (load) =>
            {
                loadComplete(load);
            }, true);
        }
        public void Getting(string Condition)
        {
            // Condition must be non-null; an empty string falls back to the unfiltered load.
            if (Condition.Length > 0)
            {
                var query = BoardDomainService.Context.GetMstMemberByConditionQuery(Condition);
                query.IncludeTotalCount = true;
                BoardDomainService.Context.Load(query, LoadBehavior.RefreshCurrent,
                (load) =>
                {
                    loadComplete(load);
                }, true);
            }
            else
            {
                Getting();
            }
        }
        #endregion
        #region DuplicationCheck
        public void DuplicationCheck(string Email)
        {
            // The boolean Value is true when the email already exists. On an error the callback
            // sets no message.
            BoardDomainService.Context.GetMstMemberByIsDuplicationEmail(Email, doCallback =>
            {
                if (!doCallback.HasError)
                {
                    if (doCallback.Value)
                    {
                        MessageData = "이미 존재하는 이메일 입니다.";
                    }
                    else
                    {
                        MessageData = "사용 가능한 이메일 입니다.";
                    }
                }
            }, null);
        }
        #endregion
        #region Login
        public void Login(string email,string password)
        {
            // A login is refused while the context is loading any query, and a wait message is
            // shown instead.
            if (!BoardDomainService.Context.IsLoading)
            {
                BoardDomainService.Context.Load(BoardDomainService.Context.GetMstMemberByLoginQuery(email, password), LoadBehavior.RefreshCurrent,
                (load) =>
                {
                    if (!load.HasError)
                    {
                        // Success is judged only by whether any entity came back; with none,
                        // FirstOrDefault sets LoginMember to null.
                        MessageData = load.AllEntities.Any() ? "로그인 성공" : "메일 주소와 비밀번호를 확인해 주시기 바랍니다.";
                        LoginMember = load.AllEntities.Cast<MST_MEMBER>().FirstOrDefault();
                    }
                }, true);
            }
            else
            {
                MessageData = "조회 중이니 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }
        #endregion
        #region loadComplete
        protected void loadComplete(LoadOperation lo)
        {
            if (!lo.HasError)
            {
                // TotalEntityCount is meaningful because both Getting overloads set
                // IncludeTotalCount on their queries.
                if (lo.TotalEntityCount > 0)
                {
                    MessageData = "작업 성공";

                    ConditionData.Clear();
                    // Entities are added one at a time into the existing bound collection, so each
                    // Add raises CollectionChanged.
                    lo.AllEntities.Cast<MST_MEMBER>().ToList().ForEach(p => ConditionData.Add(p));

                    // The extra notification makes bindings re-read the property even though the
                    // instance is unchanged.
                    OnPropertyChanged("ConditionData");
                }
                else
                {
                    ConditionData.Clear();

                    OnPropertyChanged("ConditionData");
                }
            }
            else
            {
                MessageData = "작업 실패";
                // Marking the error handled stops the failed load from surfacing as an unhandled
                // exception.
                lo.MarkErrorAsHandled();

                // Only the condition query keeps the generic failure text. Any other failing query
                // routed here, including the full load, shows the email-and-password message
                // instead.
                switch (lo.EntityQuery.QueryName)
                {
                    case ("GetMstMemberByCondition"):
                        break;
                    default:
                        MessageData = "메일 주소와 비밀번호를 확인해 주시기 바랍니다.";
                        break;
                }
            }
        }
        #endregion

        public void Adding(MST_MEMBER mm)
        {

            if (mm != null)
            {

                // Both timestamps come from the local clock at staging time, not at submit, and
                // REG_IDX is always 1.
                mm.LAST_LOGIN_DT = DateTime.Now;
                mm.REG_DT = DateTime.Now;
                mm.REG_IDX = 1;
                // The member is only staged in Added state. CurrentData points at it so that
                // SavingNewMember can promote it to LoginMember after a successful submit.
                BoardDomainService.Context.MST_MEMBERs.Add(mm);
                CurrentData = mm;

            }
            else
            {
                MessageData = "데이터가 없거나 형식이 다릅니다.";
            }
        }
        public void Removing(MST_MEMBER mm)
        {
            if (mm != null)
            {
                // This stages a delete; Saving sends it and Canceling restores the member.
                BoardDomainService.Context.MST_MEMBERs.Remove(mm);
            }
            else
            {
                MessageData = "데이터가 없거나 형식이 다릅니다.";
            }
        }

        public void Saving()
        {
            // SubmitChanges sends every pending change in the context, not only member changes.
            BoardDomainService.Context.SubmitChanges(callback => { submitCallBack(callback); }, null);
        }
        private void submitCallBack(SubmitOperation so)
        {
            // Failures are marked handled, so a failed submit only updates MessageData.
            if (so.IsComplete && !so.HasError)
            {
                MessageData = "작업을 완료 했습니다.";
            }
            else
            {
                MessageData = "작업을 실패 했습니다.";
                so.MarkErrorAsHandled();
            }
        }
        public void Canceling()
        {
            // Reverts every staged add, remove and edit across the whole context.
            BoardDomainService.Context.RejectChanges();
        }
        public void SavingNewMember()
        {
            // Meant to follow Adding. On success the just-added CurrentData becomes LoginMember
            // and IsNewMember turns true; on failure both stay as they were and no message is set.
            BoardDomainService.Context.SubmitChanges( submit =>
                                {
                                    if (submit.IsComplete && !submit.HasError)
                                    {
                                        this.LoginMember = this.CurrentData;
                                        this.IsNewMember = true;
                                    }
                                } , null);
        }
    }
}
