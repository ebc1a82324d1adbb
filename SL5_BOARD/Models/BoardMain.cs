/*
 * Keeps board list state on top of a shared RIA Services domain context. Rows load into the
 * context's BOARD_MAIN entity set, are edited through CurrentData, and are added, removed, saved
 * or reverted as one pending change set. BoardStateText mirrors CurrentData.BOARD_STATE in both
 * directions: assigning CurrentData triggers the class's own PropertyChanged handler, which turns
 * the stored code into its label, and assigning a label writes the code back. Refused requests and
 * submit outcomes are reported through the timestamped MessageData.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Net.NetworkInformation;
using System.ServiceModel.DomainServices.Client;
using SL5_BOARD.Resources;
using SL5_BOARD.Web.Model;


namespace SL5_BOARD.Models
{
    /// <summary>
    /// Exported for composition. BoardDomainService must be filled by composition before any query,
    /// add, remove, save or cancel is called.
    /// </summary>
    [Export(typeof(BoardMain))]
    public class BoardMain : INotifyPropertyChanged
    {
        #region 속성
        private string boardStateText;
        [Import(typeof(BoardContext))]
        public BoardContext BoardDomainService { get; set; }
        /// <summary>
        /// A live view of the context's entity set, so loaded, added and removed rows show here
        /// without copying.
        /// </summary>
        public EntitySet<BOARD_MAIN> CollectionData
        {
            get
            {
                return BoardDomainService.Context.BOARD_MAINs;
            }
        }
        /// <summary>
        /// Combo source pairing each board type code with its label; the constructor fills it.
        /// </summary>
        public ObservableCollection<CBoardType> BoardTypeCol { get; set; }
        public string BoardStateText
        {
            get
            {
                return boardStateText;
            }
            set
            {
                if (this.boardStateText != value)
                {
                    this.boardStateText = value;
                    // Each of the four labels maps to a code from "01" to "04". Any other label,
                    // including the empty one, leaves BOARD_STATE untouched. With no current row
                    // every label is taken as the empty one, so CurrentData is not dereferenced.
                    switch (this.CurrentData == null ? "" : boardStateText)
                    {
                        case "준비중":
                            this.CurrentData.BOARD_STATE = "01";
                            break;
                        case "사용중":
                            this.CurrentData.BOARD_STATE = "02";
                            break;
                        case "일시중지":
                            this.CurrentData.BOARD_STATE = "03";
                            break;
                        case "삭제":
                            this.CurrentData.BOARD_STATE = "04";
                            break;
                    }
                    OnPropertyChanged("BoardStateText");
                }
            }
        }
        #region CurrentData
        private BOARD_MAIN currentData;
        public BOARD_MAIN CurrentData
        {
            get
            {
                return currentData;
            }
            set
            {
                if (!object.ReferenceEquals(currentData, value))
                {
                    currentData = value;
                    OnPropertyChanged("CurrentData");
                }
            }
        }
        #endregion
        #region MessageData
        private string messageData;
        public string MessageData
        {
            get
            {
                return messageData;
            }
            private set
            {
                if (messageData != value)
                {
                    // The stored text carries a timestamp prefix, so the comparison above rarely
                    // matches. Even a repeated message is re-stamped and raised again, so setting
                    // the failure text twice gives two notifications.
                    messageData = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + value;
                    OnPropertyChanged("MessageData");
                }
            }
        }
        #endregion
        #region MaxCount
        private int maxCount;
        public int MaxCount
        {
            get
            {
                return maxCount;
            }
            private set
            {
                if (!maxCount.Equals(value))
                {
                    maxCount = value;
                    OnPropertyChanged("MaxCount");
                }
            }
        }
        #endregion
        #endregion
        #region 이벤트
        //이벤트핸들러 메소드
        public event PropertyChangedEventHandler PropertyChanged;
        //PropertyChanged 이벤트를 발생시키는 메소드
        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                //PropertyChanged 이벤트 핸들러의 데이터로 PropertyChangedEventArgs형식의 2개의 데이터를 전달한다.
                //어떤 객체의 무슨 속성이 바꼇다는 명시적인 코드를 하도록 되어 있다.
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
                //this객체의 PropertyName속성이 바뀌었다는 것을 이벤트로 발생시켜준다.
                //이벤트가 발생하면 속성를 바인딩처리한(데이터처리함 xaml에서) 컨트롤속성으로 데이터가 전달 
            }
        }
        #endregion
        #region 생성자
        public BoardMain()
        {
            BoardTypeCol = 
                new ObservableCollection<CBoardType>
                    {
                        new CBoardType(){BoardType = "NOR", BoardTypeComboText = "일반게시판"},
                        new CBoardType(){BoardType = "PIC", BoardTypeComboText = "사진게시판"},
                        new CBoardType(){BoardType = "ETC", BoardTypeComboText = "기타게시판"}
                    };
            // Listening to its own event is how a newly assigned CurrentData gets its state label.
            this.PropertyChanged += new PropertyChangedEventHandler(BoardMain_PropertyChanged);
        }

        private void BoardMain_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentData":
                    if (CurrentData != null)
                    {
                        // Codes 01 to 04 map to the four labels, and the label setter then writes
                        // the same code back, leaving the row's value unchanged. A null row resets
                        // the label to empty.
                        switch (CurrentData.BOARD_STATE)
                        {
                            case "01":
                                BoardStateText = "준비중";
                                break;
                            case "02":
                                BoardStateText = "사용중";
                                break;
                            case "03":
                                BoardStateText = "일시중지";
                                break;
                            case "04":
                                BoardStateText = "삭제";
                                break;
                        }
                    }
                    else
                        BoardStateText = "";
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 메소드

        #region 조회
        public void Getting()
        {
            // IsLoading covers every load on the shared context, so a request made while any query
            // is running gets a message instead of a second load.
            if (!BoardDomainService.Context.IsLoading)
            {
                var query = BoardDomainService.Context.GetBoardMainQuery();
                // Asks the server for the total row count along with the rows. RefreshCurrent
                // overwrites rows already in the cache with server values; the call returns at
                // once and rows arrive asynchronously.
                query.IncludeTotalCount = true;
                BoardDomainService.Context.Load(
                    query,
                    LoadBehavior.RefreshCurrent, true);
            }
            else
            {
                MessageData = "조회 중이니 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }
        #endregion

        #region 추가
        public void Adding(BOARD_MAIN bm)
        {
            if (bm != null && bm is BOARD_MAIN)
            {
                // New rows are stamped with the current time and a fixed register index of 1, then
                // staged as pending inserts. Making the row current also refreshes its state
                // label.
                bm.REG_DT = DateTime.Now;
                bm.REG_IDX = 1;
                BoardDomainService.Context.BOARD_MAINs.Add(bm);
                CurrentData = bm;
            }
            else
            {
                MessageData = "데이터가 없거나 형식이 다릅니다.";
            }
        }
        #endregion

        #region 삭제
        public void Removing(BOARD_MAIN bm)
        {
            if (bm != null && bm is BOARD_MAIN)
            {
                // Only marks the row for deletion in the context; the server sees it on the next
                // Saving call.
                BoardDomainService.Context.BOARD_MAINs.Remove(bm);
            }
            else
            {
                MessageData = "데이터가 없거나 형식이 다릅니다.";
            }
        }
        #endregion

        #region 저장
        public void Saving()
        {
            // Sends every pending insert, update and delete in the context as one operation;
            // submitCallBack reports the outcome.
            BoardDomainService.Context.SubmitChanges(
                new Action<SubmitOperation>(submitCallBack), null);
        }

        private void submitCallBack(SubmitOperation so)
        {
            if (so.IsComplete && !so.HasError)
            {
                MessageData = "작업을 완료 했습니다.";
            }
            else
            {
                MessageData = "작업을 실패 했습니다.";
                // Marking the error handled stops the failed submit from surfacing as an unhandled
                // exception.
                so.MarkErrorAsHandled();
            }
        }
        #endregion

        #region 취소
        public void Canceling()
        {
            // Reverts every pending change in the context, including unsaved adds and removals,
            // not only the current row.
            BoardDomainService.Context.RejectChanges();
        }
        #endregion
        #endregion
    }
}
