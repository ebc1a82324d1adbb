/*
 * Exposes board-list operations to a view as commands, and every command forwards to one imported
 * BoardMain model. MEF supplies both imports, BoardMain and LoginInfo, after construction, so no
 * command may run before composition; the constructor does nothing, and BoardMainData is null
 * until then. Each command is built on its first get and cached in its field, so bindings reuse
 * one instance. Selection and state text from the view are written straight into BoardMainData,
 * and a CurrentViewName change on LoginInfo is routed into SetPropertyChangeEvent(false).
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.ComponentModel.Composition;
using SL5_BOARD.PublicData;
using SL5_BOARD.Models;
using SL5_BOARD.Web.Model;

namespace SL5_BOARD.ViewModels
{
    [Export(typeof(BoardMainViewModel))]
    public class BoardMainViewModel : INotifyPropertyChanged 
    {

        #region INotifyPropertyChanged 멤버

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name and does nothing when no handler is attached.
        /// </summary>
        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        #endregion

        LoginInfo loginIF;

        [Import(typeof(LoginInfo))]
        public LoginInfo LoginIF
        {
            get
            {
                return loginIF;
            }
            set
            {
                // The handler is attached to the incoming instance on every set, so the injected
                // value must not be null.
                loginIF = value;
                loginIF.PropertyChanged += new PropertyChangedEventHandler(loginIF_PropertyChanged);
            }
        }

        /// <summary>
        /// Only CurrentViewName is handled; every other property name raised by LoginInfo is
        /// ignored.
        /// </summary>
        void loginIF_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentViewName":
                    SetPropertyChangeEvent(false);
                    break;
            }
        }

        #region Import Models
        /// <summary>
        /// Shared target of every command below; it is assigned by MEF and never by this class.
        /// </summary>
        [Import(typeof(BoardMain))]
        public BoardMain BoardMainData { get; set; }
        #endregion

        #region SetPropertyChangeEvent
        public void SetPropertyChangeEvent(bool Link)
        {
            if (Link)
            {
                
            }
            else
            {
                
            }
        }
        #endregion
        
        #region Constructor
        public BoardMainViewModel()
        {

        }
        #endregion

        #region Delegate Commands

        #region SelectCommand
        ICommand selectCommand;
        public ICommand SelectCommand
        {
            get
            {
                // The ActionCommand is built once, on the first read, and the same instance is
                // returned afterwards.
                if (selectCommand == null)
                {
                    selectCommand = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        () =>
                        {
                            BoardMainData.Getting();
                        }
                    );
                }
                return selectCommand;
            }
        }

        /// <summary>
        /// Performs the same reload as SelectCommand, for callers that invoke it from code rather
        /// than through a binding.
        /// </summary>
        public void Select()
        {
            BoardMainData.Getting();
        }
        #endregion

        #region AddCommand
        ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                if (addCommand == null)
                {
                    addCommand = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        () =>
                        {
                            // The new record starts with placeholder name and description prompts
                            // for the user to overwrite, and BoardMain.Adding receives it
                            // unchanged.
                            SL5_BOARD.Web.Model.BOARD_MAIN NewData = new Web.Model.BOARD_MAIN();
                            NewData.BOARD_NAME = "신규 게시판의 명칭을 입력하세요";
                            NewData.BOARD_DESC = "신규 게시판의 설명을 입력하세요";

                            BoardMainData.Adding(NewData);
                        }
                    );
                }
                return addCommand;
            }
        }
        #endregion

        #region RemoveCommand
        ICommand removeCommand;
        public ICommand RemoveCommand
        {
            get
            {
                if (removeCommand == null)
                {
                    removeCommand = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        (p) =>
                        {
                            // A null parameter, for example when nothing is selected, makes the
                            // command a no-op; otherwise the item is passed to Removing as a
                            // BOARD_MAIN.
                            if (p != null)
                            {
                                BoardMainData.Removing(p as Web.Model.BOARD_MAIN);
                            }
                        }
                    );
                }
                return removeCommand;
            }
        }
        #endregion

        #region SaveCommand
        ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    saveCommand = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        () =>
                        {
                            // Persisting and reverting are left entirely to BoardMain; the view
                            // model keeps no copy of pending changes.
                            BoardMainData.Saving();
                        }
                    );
                }
                return saveCommand;
            }
        }
        #endregion
        #region CancelCommand
        ICommand cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        () =>
                        {
                            BoardMainData.Canceling();
                            
                        }
                    );
                }
                return cancelCommand;
            }
        }
        #endregion

        #region SelectChangedCommand
        ICommand selectChanged;
        public ICommand SelectChangedCommand
        {
            get
            {
                if (selectChanged == null)
                {
                    selectChanged = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        (p) =>
                        {
                            SelectChangedOperation(p);
                        }
                    );
                }
                return selectChanged;
            }
        }
        /// <summary>
        /// Sets the model's current record from the view's selection; a parameter that is not a
        /// BOARD_MAIN becomes null through the as cast.
        /// </summary>
        private void SelectChangedOperation(object para)
        {
            BoardMainData.CurrentData = para as Web.Model.BOARD_MAIN;
        }
        #endregion

        #region ChangeStateCommand
        ICommand changeStateCommand;
        public ICommand ChangeStateCommand
        {
            get
            {
                if (changeStateCommand == null)
                {
                    changeStateCommand = new Microsoft.Expression.Interactivity.Core.ActionCommand(
                        (p) =>
                        {
                            ChangeStateOperation(p);
                        }
                    );
                }
                return changeStateCommand;
            }
        }
        /// <summary>
        /// Copies the command parameter into BoardStateText; a parameter that is not a string
        /// yields null.
        /// </summary>
        private void ChangeStateOperation(object para)
        {
            BoardMainData.BoardStateText = para as string;
        }
        #endregion

        #endregion
    }
}
