/*
 * A MEF-exported model that holds the board list rows loaded through the imported BoardContext,
 * the selected row, and a timestamped status message, and raises PropertyChanged for each so views
 * can bind to them. Getting starts an asynchronous query, and loadComplete replaces ConditionData
 * with a new collection. Adding and Removing change both the context's BOARD_LISTs set and
 * ConditionData. Removing submits at once, while an added row reaches the server only on Saving.
 * Canceling rejects every pending context change. BoardDomainService must be imported before any
 * data method runs.
 */
namespace SL5_BOARD.Models
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows.Controls;
    using SL5_BOARD.Web.Model;
    using System.ComponentModel;
    using SL5_BOARD.Web.DomainService;

    [Export(typeof(BoardList))]
    public class BoardList : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        private BoardContext boardDomainService;
        [Import(typeof(BoardContext))]
        public BoardContext BoardDomainService
        {
            get { return this.boardDomainService; }
            set { this.boardDomainService = value; }
        }

        private MstMember mstMember;
        [Import(typeof(MstMember))]
        public MstMember MstMemberModel
        {
            get { return this.mstMember; }
            set { this.mstMember = value; }
        }

        private ObservableCollection<BOARD_LIST> conditionData;
        /// <summary>
        /// On success each load assigns a new collection instead of refilling this one, so bindings
        /// receive a new instance. The setter raises the event only when the reference differs.
        /// </summary>
        public ObservableCollection<BOARD_LIST> ConditionData
        {
            get { return this.conditionData; }
            set
            {
                if (this.conditionData != value)
                {
                    this.conditionData = value;
                    OnPropertyChanged("ConditionData");
                }
            }
        }

        private BOARD_LIST currentData;
        public BOARD_LIST CurrentData
        {
            get { return this.currentData; }
            set
            {
                if (this.currentData != value)
                {
                    this.currentData = value;
                    OnPropertyChanged("CurrentData");
                }
            }
        }

        private string messageData;
        public string MessageData
        {
            get { return this.messageData; }
            // Only this class writes messages. The comparison is against the stored text, which
            // carries a "[yyyy-MM-dd HH:mm:ss] " prefix. So setting the same message twice still
            // differs from the stored value and raises the event again with a fresh timestamp.
            private set
            {
                if (messageData != value)
                {
                    messageData = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + value;
                    OnPropertyChanged("MessageData");
                }
            }
        }

        public BoardList()
        {
            this.ConditionData = new ObservableCollection<BOARD_LIST>();
            this.PropertyChanged += new PropertyChangedEventHandler(BoardList_PropertyChanged);

        }

        void BoardList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region 데이터 조회
        /// <summary>
        /// condition must not be null, because its Length is read first. An empty string loads the
        /// whole list through GetBoardListQuery, and any other text goes to
        /// GetBoardListByConditionQuery.
        /// </summary>
        public void Getting(string condition)
        {
            if (condition.Length == 0)
            {
                // With LoadBehavior.RefreshCurrent, entities already cached in the context take
                // the values returned by the server. The completion delegate runs when the
                // asynchronous load finishes, not when this call returns.
                this.BoardDomainService.Context.Load(this.BoardDomainService.Context.GetBoardListQuery(), LoadBehavior.RefreshCurrent,
                    delegate(LoadOperation<BOARD_LIST> load)
                    {
                        loadComplete(load);
                    }, true);
            }
            else
            {
                this.BoardDomainService.Context.Load(this.BoardDomainService.Context.GetBoardListByConditionQuery(condition), LoadBehavior.RefreshCurrent,
                    delegate(LoadOperation<BOARD_LIST> load)
                    {
                        loadComplete(load);
                    }, true);
            }
        }

        /// <summary>
        /// Unlike the one-argument overload, this always uses the board-main query and passes
        /// condition through as given, even when it is empty.
        /// </summary>
        public void Getting(int boardMainIdx, string condition)
        {
            this.BoardDomainService.Context.Load(this.BoardDomainService.Context.GetBoardListByBoardMainQuery(boardMainIdx, condition), LoadBehavior.RefreshCurrent,
                delegate(LoadOperation<BOARD_LIST> load)
                {
                    loadComplete(load);
                }, true);
        }

        /// <summary>
        /// Shared completion handler for all three queries. It is the only place ConditionData is
        /// replaced after construction.
        /// </summary>
        private void loadComplete(LoadOperation lo)
        {
            if (!lo.HasError)
            {
                this.ConditionData = new ObservableCollection<BOARD_LIST>(lo.AllEntities.Cast<BOARD_LIST>());
                // If any loaded row has a null MstMember, the member model is asked to load its
                // data. If every row already has one, no member load is started.
                if (this.ConditionData.Where(list => list.MstMember == null).Count() > 0)
                {
                    MstMemberModel.Getting();
                }
                MessageData = "조회 작업을 완료 했습니다.";
            }
            else
            {
                MessageData = "조회 작업이 실패 했습니다.";
                // Marking the error as handled keeps the failed load from surfacing as an
                // unhandled exception. The failure is reported only through MessageData.
                lo.MarkErrorAsHandled();
            }
        }
        #endregion

        #region 데이터 추가
        /// <summary>
        /// Only a non-null BOARD_LIST is accepted. It is stamped with the current time and REG_IDX
        /// 1, added to the context and to the visible list, and made current. Nothing is sent to
        /// the server until Saving.
        /// </summary>
        public void Adding(object addData)
        {
            if (addData != null && addData is BOARD_LIST)
            {
                BOARD_LIST list = addData as BOARD_LIST;
                list.REG_DT = DateTime.Now;
                list.REG_IDX = 1;
                this.BoardDomainService.Context.BOARD_LISTs.Add(list);
                this.ConditionData.Add(list);
                CurrentData = list;
                MessageData = "추가 작업을 완료 했습니다.";
            }
            else
            {
                MessageData = "데이터가 없거나 형식이 다릅니다.";
            }
        }
        #endregion

        #region 데이터 제거
        /// <summary>
        /// The removed row clears CurrentData only when it is the current row. Any other selection
        /// is kept.
        /// </summary>
        public void Removing(object removeData)
        {
            if (removeData != null && removeData is BOARD_LIST)
            {
                BOARD_LIST list = removeData as BOARD_LIST;
                this.BoardDomainService.Context.BOARD_LISTs.Remove(list);
                this.ConditionData.Remove(list);
                if (CurrentData == list)
                    CurrentData = null;
                // The submit is asynchronous, so the deletion message below is set first. When
                // submitCallBack runs, it replaces that message with the save result.
                Saving();
                MessageData = "삭제 작업을 완료 했습니다.";
            }
            else
            {
                MessageData = "데이터가 없거나 형식이 다릅니다.";
            }
        }
        #endregion

        #region 데이터 저장
        public void Saving()
        {
            // SubmitChanges sends every pending change in the shared context, including earlier
            // unsaved additions, not only the latest edit. The outcome arrives in submitCallBack.
            this.BoardDomainService.Context.SubmitChanges(submitCallBack, null);
        }

        private void submitCallBack(SubmitOperation so)
        {
            // Success requires the operation to be complete and free of errors. Anything else is
            // reported as a failed save, and the error is marked handled so it is not thrown.
            if (so.IsComplete && !so.HasError)
            {
                MessageData = "저장 작업을 완료 했습니다.";
            }
            else
            {
                MessageData = "저장 작업을 실패 했습니다.";
                so.MarkErrorAsHandled();
            }
        }
        #endregion

        #region 작업 취소
        public void Canceling()
        {
            // RejectChanges reverts all pending changes in the context. ConditionData is not
            // reloaded, so apart from the current row removed below, the visible list keeps
            // whatever it held.
            this.BoardDomainService.Context.RejectChanges();
            this.ConditionData.Remove(CurrentData);
            this.CurrentData = null;
            MessageData = "취소 작업을 완료 했습니다.";
        }
        #endregion
    }
}
