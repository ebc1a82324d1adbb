/*
 * Holds the session state shared by the view models: the signed-in member's details, the login
 * flag and the name of the current view. Every setter raises PropertyChanged only when the new
 * value differs from the stored one. MainPageViewModel fills these fields after a login and clears
 * them on logout. Both view models react to CurrentViewName changes, to switch views or to attach
 * listeners.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace SL5_BOARD.PublicData
{
    /// <summary>
    /// Exported through MEF under its own type, so view models receive it via [Import] properties.
    /// </summary>
    [Export(typeof(LoginInfo))]
    public class LoginInfo : INotifyPropertyChanged
    {

        #region -- Definition --

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        #endregion   /// Definition ///


        #region -- Property --

        private int mstMemberIdx;
        public int MstMemberIdx
        {
            get
            {
                return mstMemberIdx;
            }
            set
            {
                // Because of the equality guard, reassigning the same value raises nothing, so
                // listeners of these properties hear only real changes.
                if (mstMemberIdx != value)
                {
                    mstMemberIdx = value;
                    OnPropertyChanged("MstMemberIdx");
                }
            }
        }

        private string eMail;
        public string EMail
        {
            get
            {
                return eMail;
            }
            set
            {
                if (eMail != value)
                {
                    eMail = value;
                    OnPropertyChanged("EMail");
                }
            }
        }

        private string memberName;
        public string MemberName
        {
            get
            {
                return memberName;
            }
            set
            {
                if (memberName != value)
                {
                    memberName = value;
                    OnPropertyChanged("MemberName");
                }
            }
        }

        private string nickName;
        public string NickName
        {
            get
            {
                return nickName;
            }
            set
            {
                if (nickName != value)
                {
                    nickName = value;
                    OnPropertyChanged("NickName");
                }
            }
        }


        private DateTime lastLoginDt;
        public DateTime LastLoginDt
        {
            get
            {
                return lastLoginDt;
            }
            set
            {
                if (lastLoginDt != value)
                {
                    lastLoginDt = value;
                    OnPropertyChanged("LastLoginDt");
                }
            }
        }

        private string memberGrade;
        public string MemberGrade
        {
            get
            {
                return memberGrade;
            }
            set
            {
                if (memberGrade != value)
                {
                    memberGrade = value;
                    OnPropertyChanged("MemberGrade");
                }
            }
        }


        private int listCount;
        /// <summary>
        /// Filled at login from the count of the member's BoardLists.
        /// </summary>
        public int ListCount
        {
            get
            {
                return listCount;
            }
            set
            {
                if (listCount != value)
                {
                    listCount = value;
                    OnPropertyChanged("ListCount");
                }
            }
        }

        private int attachCount;
        public int AttachCount
        {
            get
            {
                return attachCount;
            }
            set
            {
                if (attachCount != value)
                {
                    attachCount = value;
                    OnPropertyChanged("AttachCount");
                }
            }
        }

        #endregion  /// Property ///


        #region -- Global --

        /// <summary>
        /// Initial values are set through the properties. PropertyChanged has no subscribers yet,
        /// so the events raised here go nowhere.
        /// </summary>
        public LoginInfo()
        {
            InitLoginInfo();
        }

        /// <summary>
        /// Resets the member fields and IsLogin through their setters, so subscribers are notified
        /// of each field that actually changes. CurrentViewName keeps its value, so a reset does
        /// not switch the view.
        /// </summary>
        public void InitLoginInfo()
        {
            MstMemberIdx = 0; 
            EMail = "";
            MemberName = "";
            // The logout path in MainPageViewModel writes the same fixed date.
            LastLoginDt = DateTime.Parse("2000-01-01");
            MemberGrade = "";
            ListCount = 0;
            AttachCount = 0;
            IsLogin = false;
        }

        private bool isLogin;
        /// <summary>
        /// MainPageViewModel's login handler sets this true last, after the member fields are
        /// filled, so a listener on IsLogin reads complete data.
        /// </summary>
        public bool IsLogin
        {
            get
            {
                return isLogin;
            }
            set
            {
                if (isLogin != value)
                {
                    isLogin = value;
                    OnPropertyChanged("IsLogin");
                }
            }
        }

        private string currentViewName;
        /// <summary>
        /// The values written in these view models are BoardListView, BoardListDetailView,
        /// BoardMainView, MstMemberView and RegisterView. BoardListViewModel attaches its board
        /// listener only for BoardListView. Because of the equality guard, setting the name the
        /// property already holds triggers no view switch.
        /// </summary>
        public string CurrentViewName
        {
            get
            {
                return currentViewName;
            }
            set
            {
                if (currentViewName != value)
                {
                    currentViewName = value;
                    OnPropertyChanged("CurrentViewName");
                }
            }
        }
        #endregion /// Global ///
    }
}
