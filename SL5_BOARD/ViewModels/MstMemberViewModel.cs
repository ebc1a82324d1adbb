/*
 * A MEF-exported view model for the member screens. Its commands forward to the imported MstMember
 * model, and it mirrors that model's CurrentData into CurrentMember. It watches the shared
 * LoginInfo's CurrentViewName: on RegisterFormView or MstMemberView it subscribes to the model's
 * PropertyChanged, and on any other name it unsubscribes. SaveCommand picks SavingNewMember or
 * Saving from the same view name. Registration is gated on two radio-button agreements before a
 * blank member is added. Both imports must be satisfied before any command or handler runs.
 */
namespace SL5_BOARD.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows.Input;
    using Microsoft.Expression.Interactivity.Core;
    using SL5_BOARD.PublicData;
    using SL5_BOARD.Web.Model;
    using SL5_BOARD.Models;
    using System.Windows.Controls;
    using System.Windows;

    [Export(typeof(MstMemberViewModel))]
    public class MstMemberViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        private LoginInfo loginIF;
        /// <summary>
        /// Assigning this subscribes to the new LoginInfo's PropertyChanged, which is how the view
        /// model learns of view switches. A null value would throw when subscribing.
        /// </summary>
        [Import(typeof(LoginInfo), AllowDefault = false)]
        public LoginInfo LoginIF
        {
            get { return this.loginIF; }
            set {
                loginIF = value;
                loginIF.PropertyChanged += new PropertyChangedEventHandler(loginIF_PropertyChanged);
            }
        }

        /// <summary>
        /// Only CurrentViewName changes matter. The two member views link to the model's
        /// notifications, and any other name, including an empty string, unlinks them.
        /// </summary>
        void loginIF_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentViewName":
                    switch (LoginIF.CurrentViewName)
                    {
                        case "RegisterFormView":
                            SetPropertyChangeEvent(true);
                            break;
                        case "MstMemberView":
                            SetPropertyChangeEvent(true);
                            break;
                        default:
                            SetPropertyChangeEvent(false);
                            break;
                    }
                    break;
            }
        }

        private MstMember mstMemberData;
        [Import(typeof(MstMember), AllowDefault=false)]
        public MstMember MstMemberData
        {
            get { return this.mstMemberData; }
            set
            {
                this.mstMemberData = value;
            }
        }

        /// <summary>
        /// MstMemberData must already be imported. A call with true leaves exactly one
        /// subscription, however often it comes; a call with false removes it.
        /// </summary>
        public void SetPropertyChangeEvent(bool Link)
        {
            if (Link)
            {
                this.mstMemberData.PropertyChanged -= mstMemberData_PropertyChanged;
                this.mstMemberData.PropertyChanged += new PropertyChangedEventHandler(mstMemberData_PropertyChanged);
            }
            else
            {
                this.mstMemberData.PropertyChanged -= mstMemberData_PropertyChanged;
            }
        }

        /// <summary>
        /// Runs only while linked. A CurrentData change updates CurrentMember, and MessageData is
        /// deliberately ignored. IsNewMember clears CurrentViewName, and when LoginInfo reports
        /// that change, loginIF_PropertyChanged takes its default branch and unlinks this handler.
        /// </summary>
        void mstMemberData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentData":
                    CurrentMember = MstMemberData.CurrentData;
                    break;
                case "MessageData":
                    break;
                case "IsNewMember":
                    LoginIF.CurrentViewName = "";
                    break;
            }
        }

        private MST_MEMBER currentMember;
        /// <summary>
        /// The setter is private, so CurrentMember changes only through the model's CurrentData
        /// while linked. A stale value stays after unlinking.
        /// </summary>
        public MST_MEMBER CurrentMember
        {
            get { return this.currentMember; }
            private set
            {
                if (this.currentMember != value)
                {
                    this.currentMember = value;
                    OnPropertyChanged("CurrentMember");
                }
            }
        }

        private string confirmPassword;
        public string ConfirmPassword
        {
            get { return this.confirmPassword; }
            set
            {
                if (confirmPassword != value)
                {
                    confirmPassword = value;
                    OnPropertyChanged("ConfirmPassword");
                }
            }
        }

        private string clause;
        /// <summary>
        /// Clause and Person hold the Content text of the last radio button chosen in each group.
        /// RegistConfirmCommand compares them with "동의합니다.".
        /// </summary>
        public string Clause
        {
            get { return this.clause; }
            private set
            {
                if (this.clause != value)
                {
                    this.clause = value;
                    OnPropertyChanged("Clause");
                }
            }
        }

        private string person;
        public string Person
        {
            get { return this.person; }
            private set
            {
                if (this.person != value)
                {
                    this.person = value;
                    OnPropertyChanged("Person");
                }
            }
        }

        #region Action 바이딩
        public MstMemberViewModel()
        {
        }

        #region 조회
        /// <summary>
        /// Each command is created on first access and cached, so bindings always get the same
        /// instance.
        /// </summary>
        private ICommand selectCommand;
        public ICommand SelectCommand
        {
            get
            {
                if (this.selectCommand == null)
                    this.selectCommand = new ActionCommand(() =>
                        {
                            this.MstMemberData.Getting();
                        }
                    );
                return this.selectCommand;
            }
        }
        /// <summary>
        /// Does the same as SelectCommand, for callers in code.
        /// </summary>
        public void Select()
        {
            this.MstMemberData.Getting();
        }
        #endregion

        #region 조건 조회
        private ICommand selectConditionCommand;
        public ICommand SelectConditionCommand
        {
            get
            {
                if (this.selectConditionCommand == null)
                    this.selectConditionCommand = new ActionCommand((object para) =>
                        {
                            // A parameter that is not a string arrives at Getting as null.
                            this.MstMemberData.Getting(para as string);
                        }
                    );
                return this.selectConditionCommand;
            }
        }
        #endregion

        #region 추가
        private ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                if (this.addCommand == null)
                    this.addCommand = new ActionCommand(() =>
                        {
                            // Adds a member with only the entity's default values. The model
                            // decides how it is tracked and selected.
                            MST_MEMBER data = new MST_MEMBER();
                            this.MstMemberData.Adding(data);
                        }
                    );
                return this.addCommand;
            }
        }

        #endregion

        #region 제거
        private ICommand removeCommand;
        public ICommand RemoveCommand
        {
            get
            {
                if (this.removeCommand == null)
                    this.removeCommand = new ActionCommand((object para) =>
                        {
                            // A null parameter does nothing. A non-null object that is not an
                            // MST_MEMBER reaches Removing as null through the `as` cast.
                            if (para != null)
                            {
                                MST_MEMBER removeData = para as MST_MEMBER;
                                this.MstMemberData.Removing(removeData);
                            }
                        }
                    );
                return this.removeCommand;
            }
        }
        #endregion

        #region 저장
        private ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (this.saveCommand == null)
                    this.saveCommand = new ActionCommand(() =>
                        {
                            // A new registration is saved through SavingNewMember, and every other
                            // view uses the ordinary Saving.
                            if (this.LoginIF.CurrentViewName == "RegisterFormView")
                            {
                                this.MstMemberData.SavingNewMember();
                            }
                            else
                            {
                                this.MstMemberData.Saving();
                            }
                        }
                    );
                return this.saveCommand;
            }
        }
        #endregion

        #region 취소
        private ICommand cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (this.cancelCommand == null)
                    this.cancelCommand = new ActionCommand(() =>
                        {
                            this.MstMemberData.Canceling();
                        }
                    );
                return cancelCommand;
            }
        }
        #endregion

        #region 셀렉트 체인지 이벤트
        private ICommand selectChanged;
        public ICommand SelectChangedCommand
        {
            get
            {
                if (this.selectChanged == null)
                    this.selectChanged = new ActionCommand(SelectChangedOperation);
                return selectChanged;
            }
        }

        /// <summary>
        /// A parameter that is not an MST_MEMBER clears the model's selection. While linked, the
        /// change comes back here as CurrentMember.
        /// </summary>
        private void SelectChangedOperation(object para)    // 그리드
        {
            this.MstMemberData.CurrentData = para as MST_MEMBER;
        }
        #endregion

        #region 로그인 성공후 포커스 이동
        private ICommand loginCommand;
        public ICommand LoginCommand
        {
            get
            {
                if (this.loginCommand == null)
                    this.loginCommand = new ActionCommand(LoginOperation);
                return loginCommand;
            }
        }

        /// <summary>
        /// The argument is not used. A successful login only reloads the member data.
        /// </summary>
        private void LoginOperation(object pnl)
        {
            this.MstMemberData.Getting();
        }
        #endregion

        #region 가입완료 처리
        private ICommand registConfirmCommand;
        public ICommand RegistConfirmCommand
        {
            get
            {
                if (this.registConfirmCommand == null)
                    this.registConfirmCommand = new ActionCommand(() =>
                        {
                            // The checks run in order, so with neither group chosen only the
                            // clause message appears. For example, Clause "동의합니다." with Person
                            // still null shows the second message.
                            if (Clause != "동의합니다.")
                            {
                                MessageBox.Show("회원가입약관에 동의하셔야지 가입이 가능합니다.");
                            }
                            else if (Person != "동의합니다.")
                            {
                                MessageBox.Show("개인정보취급방침에 동의하셔야지 가입이 가능합니다.");
                            }
                            else
                            {
                                // The view name is switched before Adding. The switch links this
                                // view model to the model's notifications, so Adding's changes can
                                // then update CurrentMember.
                                this.LoginIF.CurrentViewName = "RegisterFormView";
                                MST_MEMBER mb = new MST_MEMBER();
                                this.MstMemberData.Adding(mb);
                            }
                        }
                    );
                return this.registConfirmCommand;
            }
        }
        #endregion

        #region 라디오 버튼 선택시 처리
        private ICommand registOptionCommand;
        public ICommand RegistOptionCommand
        {
            get
            {
                if (this.registOptionCommand == null)
                    this.registOptionCommand = new ActionCommand((object control) =>
                        {
                            // The parameter must be a RadioButton, since a null value would throw
                            // at GroupName. Groups other than Clause and Person are ignored, and
                            // the button's Content text is stored as it is.
                            RadioButton rdoControl = control as RadioButton;
                            switch (rdoControl.GroupName)
                            {
                                case "Clause":
                                    this.Clause = rdoControl.Content.ToString();
                                    break;
                                case "Person":
                                    this.Person = rdoControl.Content.ToString();
                                    break;
                            }
                        }
                    );
                return this.registOptionCommand;
            }
        }
        #endregion

        #region 중복체크
        private ICommand duplicationCommand;
        public ICommand DuplicationCommand
        {
            get
            {
                if (this.duplicationCommand == null)
                    this.duplicationCommand = new ActionCommand(() =>
                    {
                        // With no current member, nothing happens. Otherwise the current member's
                        // EMAIL is passed to the model's check.
                        if (this.CurrentMember != null)
                        {
                            this.MstMemberData.DuplicationCheck(this.CurrentMember.EMAIL);
                        }
                    }
                );
                return duplicationCommand;
            }
        }
        #endregion
        #endregion
    }
}
