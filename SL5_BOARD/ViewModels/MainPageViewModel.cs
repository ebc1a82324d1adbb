/*
 * Runs the main page: login and logout, the board menu and switching between views. LoginCommand
 * calls MstMemberModel.Login. The model's LoginMember notification lands in
 * MstMemberModel_PropertyChanged, which copies the member into the shared LoginInfo and stores the
 * login time. LogoutCommand sets LoginMember to null, and the same handler then clears LoginInfo.
 * View changes are written to LoginInfo.CurrentViewName, either by the menu commands or by
 * following BoardList's selection, and each change is raised again on this view model.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using SL5_BOARD.Models;
using SL5_BOARD.PublicData;
using Microsoft.Expression.Interactivity;
using Microsoft.Expression.Interactivity.Core;
using System.ComponentModel.Composition;
using System.ComponentModel;
using SL5_BOARD.Web.Model;

namespace SL5_BOARD.ViewModels
{
    /// <summary>
    /// Exported through MEF. The [Import] setters run after the empty constructor and wire up the
    /// handlers.
    /// </summary>
    [Export(typeof(MainPageViewModel))]
    public class MainPageViewModel : INotifyPropertyChanged
    {

        #region -- Definition --

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        #endregion   /// Definition ///


        #region -- Model Import --

        /// <summary>
        /// Board catalog model. MenuChangedCommand writes the picked board to its CurrentData, and
        /// MenuSelect and SelectCommand call its Getting.
        /// </summary>
        [Import]
        public BoardMain BoardMainData { get; set; }


        private MstMember mstMemberModel;

        [Import]
        public MstMember MstMemberModel
        {
            get
            {
                return mstMemberModel;
            }
            set
            {
                // Subscribes to each assigned instance; login results reach this class only
                // through that handler.
                mstMemberModel = value;
                mstMemberModel.PropertyChanged += new PropertyChangedEventHandler(MstMemberModel_PropertyChanged);
            }
        }


        void MstMemberModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts to two model properties; any other name is ignored.
            switch (e.PropertyName)
            {
                case "MessageData":
                    // The model's message is mirrored into this view model's MessageData, whose
                    // setter is private.
                    MessageData = MstMemberModel.MessageData;
                    break;

                case "LoginMember":
                    // A non-null LoginMember means Login returned a member. Its fields are copied
                    // into LoginIF, and ListCount comes from the count of the member's BoardLists.
                    // The current time is written both to LoginIF and to the entity, so that
                    // Saving stores the new login time. IsLogin is set last, so listeners on it
                    // see the other fields already filled.
                    if (MstMemberModel.LoginMember != null)
                    {
                        MST_MEMBER member = MstMemberModel.LoginMember;
                        LoginIF.MstMemberIdx = member.MST_MEMBER_IDX;
                        LoginIF.EMail = member.EMAIL;
                        LoginIF.MemberName = member.MEMBER_NAME;
                        LoginIF.NickName = member.NICK_NAME;
                        LoginIF.MemberGrade = member.MEMBER_GRADE;
                        LoginIF.ListCount = member.BoardLists.Count;
                        LoginIF.LastLoginDt = DateTime.Now;
                        member.LAST_LOGIN_DT = DateTime.Now;
                        LoginIF.IsLogin = true;

                        mstMemberModel.Saving();
                    }
                    else
                    {
                        // A null LoginMember, as set by LogoutCommand, clears the login inputs and
                        // resets each LoginIF member field and IsLogin one by one. CurrentViewName
                        // keeps its value.
                        MessageData = "로그아웃 되었습니다.";
                        LoginEmail = "";
                        LoginPassword = "";

                        LoginIF.MstMemberIdx = 0; 
                        LoginIF.EMail = "";
                        LoginIF.MemberName = "";
                        LoginIF.NickName = "";
                        LoginIF.MemberGrade = "";
                        LoginIF.ListCount = 0;
                        LoginIF.LastLoginDt = DateTime.Parse("2000-01-01");
                        LoginIF.IsLogin = false;
                    }
                    break;
            }
        }


        private string messageData;
        public string MessageData
        {
            get
            {
                return messageData;
            }

            // Written only by the model handler above, so the view can show the message but not
            // change it.
            private set
            {
                if (messageData != value)
                {
                    messageData = value;
                    OnPropertyChanged("MessageData");
                }
            }
        }



        private BoardList boardListData;

        [Import]
        public BoardList BoardListData
        {
            set
            {
                boardListData = value;
                // The getter returns the field just assigned, so the subscription goes to the new
                // instance.
                BoardListData.PropertyChanged += new PropertyChangedEventHandler(BoardListData_PropertyChanged);
            }
            get
            {
                return boardListData;
            }
        }

        void BoardListData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentData":
                    // The selection drives the view: a selected post gives BoardListDetailView and
                    // no selection gives BoardListView. For example, CurrentData going from a post
                    // to null switches BoardListDetailView back to BoardListView.
                    if (BoardListData.CurrentData != null)
                    {
                        LoginIF.CurrentViewName = "BoardListDetailView";
                    }
                    else
                    {
                        LoginIF.CurrentViewName = "BoardListView";
                    }
                    break;
            }
        }

        private LoginInfo loginIF;
        [Import]
        public LoginInfo LoginIF
        {
            set
            {
                loginIF = value;
                // Subscribes to each assigned LoginInfo, so view switches are raised again below.
                loginIF.PropertyChanged += new PropertyChangedEventHandler(loginIF_PropertyChanged);
            }
            get
            {
                return loginIF;
            }
        }

        void loginIF_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentViewName":
                    // Raised again under the same name, so bindings on this view model learn that
                    // the view changed.
                    OnPropertyChanged("CurrentViewName");
                    break;
            }
        }


        private string loginEmail;
        /// <summary>
        /// Bound to the login form. LoginCommand passes both values to MstMemberModel.Login, and
        /// logout clears them.
        /// </summary>
        public string LoginEmail
        {
            get
            {
                return loginEmail;
            }
            set
            {
                if (loginEmail != value)
                {
                    loginEmail = value;
                    OnPropertyChanged("LoginEmail");
                }
            }
        }

        private string loginPassword;
        public string LoginPassword
        {
            get
            {
                return loginPassword;
            }
            set
            {
                if (loginPassword != value)
                {
                    loginPassword = value;
                    OnPropertyChanged("LoginPassword");
                }
            }
        }


        private UserControl currentView;
        public UserControl CurrentView
        {
            get
            {
                return currentView;
            }
            set
            {
                if (currentView != value)
                {
                    currentView = value;
                    OnPropertyChanged("CurrentView");
                }
            }
        }




        #endregion  /// Model Import ///

        #region -- ViewModel --

        /// <summary>
        /// Nothing is wired here; all dependencies arrive through the [Import] setters.
        /// </summary>
        public MainPageViewModel()
        {
        }

        /// <summary>
        /// Does the same as SelectCommand but can be called from code.
        /// </summary>
        public void MenuSelect()
        {
            BoardMainData.Getting();
        }

        private ICommand menuChanged;
        public ICommand MenuChangedCommand
        {
            get
            {
                // Like every command here, it is built on first read and cached.
                if (menuChanged == null)
                    menuChanged = new ActionCommand(new Action<object>((para) =>
                                                                        {
                                                                            // The view name must change before the board is
                                                                            // set. BoardListViewModel reacts to the board
                                                                            // only while the view is BoardListView. A parameter
                                                                            // that is not a BOARD_MAIN sets null.
                                                                            LoginIF.CurrentViewName = "BoardListView";
                                                                            BoardMainData.CurrentData = para as BOARD_MAIN;
                                                                        }));

                return menuChanged;
            }
        }


        private ICommand selectCommand;
        public ICommand SelectCommand
        {
            get
            {
                if (selectCommand == null)
                    selectCommand = new ActionCommand(new Action(() => BoardMainData.Getting()));

                return selectCommand;
            }
        }


        private ICommand boardMain;
        public ICommand BoardMainCommand
        {
            get
            {
                if (boardMain == null)
                    boardMain = new ActionCommand(new Action(() =>
                                                                {
                                                                    // Leaving the list view makes BoardListViewModel
                                                                    // detach its board listener.
                                                                    LoginIF.CurrentViewName = "BoardMainView";
                                                                }));

                return boardMain;
            }
        }

        private ICommand mstMember;
        public ICommand MstMemberCommand
        {
            get
            {
                if (mstMember == null)
                    mstMember = new ActionCommand(new Action(() =>
                                                                {
                                                                    // As with BoardMainCommand, only the view name
                                                                    // changes.
                                                                    LoginIF.CurrentViewName = "MstMemberView";
                                                                }));

                return mstMember;
            }
        }

        private ICommand loginCommand;
        public ICommand LoginCommand
        {
            get
            {
                if (loginCommand == null)
                    loginCommand = new ActionCommand(new Action(() =>
                                                                    {
                                                                        // The outcome does not come from this call. It comes
                                                                        // back through the model's LoginMember and
                                                                        // MessageData notifications handled above.
                                                                        MstMemberModel.Login(LoginEmail, LoginPassword);
                                                                    }));

                return loginCommand;
            }
        }

        private ICommand logoutCommand;
        public ICommand LogoutCommand
        {
            get
            {
                if (logoutCommand == null)
                    logoutCommand = new ActionCommand(new Action(() =>
                                                                    {
                                                                        // Only the model is touched; the handler clears
                                                                        // LoginIF when the model reports the LoginMember
                                                                        // change.
                                                                        MstMemberModel.LoginMember = null;
                                                                    }));

                return logoutCommand;
            }
        }


        private ICommand registCommand;
        public ICommand RegistCommand
        {
            get
            {
                if (registCommand == null)
                    registCommand = new ActionCommand(new Action(() =>
                                                                {
                                                                    LoginIF.CurrentViewName = "RegisterView";
                                                                }));

                return registCommand;
            }
        }

        #endregion
    }
}
