/*
 * Drives the post list of the selected board and its editor. It uses three imported models:
 * BoardList holds the posts, the selection and the save operations; BoardMain holds the chosen
 * board; LoginInfo holds the session and the current view name. A listener on BoardMain is
 * attached only while LoginInfo reports BoardListView, so picking a board there reloads its posts.
 * Commands bound by the view filter, add, remove, save, cancel, select and edit posts. Most of
 * them set IsEditting to switch between reading and editing.
 */
using Microsoft.Expression.Interactivity.Core;
using SL5_BOARD.Converter;
using SL5_BOARD.Models;
using SL5_BOARD.PublicData;
using SL5_BOARD.Web.Model;
using System;
using System.Windows.Input;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;

namespace SL5_BOARD.ViewModels
{
    /// <summary>
    /// MEF creates this through the empty constructor and then assigns the [Import] properties, so
    /// the handlers below depend on those setters having run.
    /// </summary>
    [Export(typeof(BoardListViewModel))]
    public class BoardListViewModel : INotifyPropertyChanged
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
        /// Every command works on this model: ConditionData, CurrentData and the Getting, Adding,
        /// Removing, Saving and Canceling operations all live on it.
        /// </summary>
        [Import]
        public BoardList BoardListData { get; set; }

        private BoardMain boardMain;

        /// <summary>
        /// The setter only stores the instance. Subscribing to its events is left to
        /// SetPropertyChangeEvent.
        /// </summary>
        [Import]
        public BoardMain BoardMain
        {
            set
            {
                if (boardMain != value)
                {
                    boardMain = value;
                }
            }
            get
            {
                return boardMain;
            }
        }

        private LoginInfo loginIF;
        [Import]
        public LoginInfo LoginIF
        {
            // Each assignment subscribes loginIF_PropertyChanged to the given instance, which is
            // how view switches reach this view model.
            set
            {
                loginIF = value;
                loginIF.PropertyChanged += new PropertyChangedEventHandler(loginIF_PropertyChanged);
            }
            get
            {
                return loginIF;
            }
        }

        /// <summary>
        /// Listens to BoardMain only while the board list view is current. Switching to any other
        /// view detaches it.
        /// </summary>
        void loginIF_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CurrentViewName matters here; other LoginInfo properties are ignored.
            switch (e.PropertyName)
            {
                case "CurrentViewName":
                    // LoginInfo raises CurrentViewName only on a real change. For example, going
                    // from BoardListView to BoardListDetailView detaches the listener, and
                    // returning to BoardListView attaches it again.
                    switch (LoginIF.CurrentViewName)
                    {
                        case "BoardListView":
                            SetPropertyChangeEvent(true);
                            break;
                        default:
                            SetPropertyChangeEvent(false);
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// Uses the boardMain field, so BoardMain must already be imported. Removal works with a
        /// new delegate because delegates with the same target and method compare equal. Removing
        /// when nothing is attached does nothing, while two attaches in a row make the handler run
        /// twice per change.
        /// </summary>
        public void SetPropertyChangeEvent(bool Link)
        {
            if (Link)
            {
                boardMain.PropertyChanged += new PropertyChangedEventHandler(boardMain_PropertyChanged);
            }
            else
            {
                boardMain.PropertyChanged -= new PropertyChangedEventHandler(boardMain_PropertyChanged);
            }
        }

        private bool isEditting;
        /// <summary>
        /// Bound by the view to switch between reading and editing. AddCommand and EditCommand set
        /// it; RemoveCommand, SaveCommand, CancelCommand and ListCommand clear it.
        /// </summary>
        public bool IsEditting
        {
            get
            {
                return isEditting;
            }
            set
            {
                if (isEditting != value)
                {
                    isEditting = value;
                    OnPropertyChanged("IsEditting");
                }
            }
        }

        /// <summary>
        /// Choosing a board clears the filtered collection and loads the chosen board's posts with
        /// an empty condition string. The board list view is already current at this point, because
        /// MenuChangedCommand changes the view name before it sets the board.
        /// </summary>
        void boardMain_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentData":
                    BoardListData.ConditionData = new System.Collections.ObjectModel.ObservableCollection<BOARD_LIST>();
                    BoardListData.Getting(boardMain.CurrentData.BOARD_MAIN_IDX, "");
                    break;
            }
        }

        #endregion  /// Model Import ///

        #region -- ViewModel --
        /// <summary>
        /// Nothing is wired here; every dependency arrives through the [Import] setters after
        /// construction.
        /// </summary>
        public BoardListViewModel()
        {

        }

        private ICommand selectConditionCommand;
        public ICommand SelectConditionCommand
        {
            get
            {
                // Each command is built on first read and cached in its field, so bindings share
                // one instance per command.
                if (selectConditionCommand == null)
                    selectConditionCommand = new ActionCommand(new Action<object>((condition) =>
                                                                    {
                                                                        // The parameter is the condition text, and a
                                                                        // parameter that is not a string becomes null.
                                                                        // Without a selected board the command does nothing.
                                                                        if (BoardMain != null && BoardMain.CurrentData != null)
                                                                        {
                                                                            BoardListData.Getting(BoardMain.CurrentData.BOARD_MAIN_IDX, condition as string);
                                                                        }
                                                                    }));

                return selectConditionCommand;
            }
        }


        private ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                if (addCommand == null)
                    addCommand = new ActionCommand(new Action(() =>
                                                                {
                                                                    // Only a logged-in member may add. The new post is
                                                                    // tied to the selected board and to the member
                                                                    // index, handed to BoardList.Adding, and the editor
                                                                    // opens. BoardMain.CurrentData must be set at this
                                                                    // point.
                                                                    if (LoginIF.IsLogin)
                                                                    {
                                                                        BOARD_LIST boardListModel = new BOARD_LIST();
                                                                        boardListModel.BOARD_MAIN_IDX = BoardMain.CurrentData.BOARD_MAIN_IDX;
                                                                        boardListModel.MST_MEMBER_IDX = LoginIF.MstMemberIdx;
                                                                        BoardListData.Adding(boardListModel);

                                                                        IsEditting = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        MessageBox.Show("로그인 후 이용이 가능합니다.");
                                                                    }

                                                                }));

                return addCommand;
            }
        }

        private ICommand removeCommand;
        public ICommand RemoveCommand
        {
            get
            {
                if (removeCommand == null)
                    removeCommand = new ActionCommand(new Action(() =>
                                                                    {
                                                                        // Acts only when a post is selected, and then leaves
                                                                        // editing mode.
                                                                        if (BoardListData.CurrentData != null)
                                                                        {
                                                                            BoardListData.Removing(BoardListData.CurrentData);

                                                                            IsEditting = false;
                                                                        }
                                                                    }));

                return removeCommand;
            }
        }



        private ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                    saveCommand = new ActionCommand(new Action<object>((item) =>
                                                                    {
                                                                        // The view passes its RichTextBox as the parameter,
                                                                        // and its Xaml markup becomes the post content
                                                                        // before BoardList.Saving. Any other parameter skips
                                                                        // saving but still ends editing.
                                                                        RichTextBox editor = item as RichTextBox;

                                                                        if (editor != null)
                                                                        {
                                                                            BoardListData.CurrentData.LIST_CONTENT = editor.Xaml;
                                                                            BoardListData.Saving();     
                                                                        }

                                                                        IsEditting = false;
                                                                    }));

                return saveCommand;
            }
        }

        private ICommand cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                    cancelCommand = new ActionCommand(new Action(() =>
                                                                    {
                                                                        // Editing mode ends whatever BoardList.Canceling
                                                                        // does.
                                                                        BoardListData.Canceling();
                                                                        IsEditting = false;
                                                                    }));

                return cancelCommand;
            }
        }

        private ICommand selectChanged;
        public ICommand SelectChangedCommand
        {
            get
            {
                if (selectChanged == null)
                    selectChanged = new ActionCommand(new Action<object>(obj => SelectChangedOperation(obj)));

                return selectChanged;
            }
        }


        public void SelectChangedOperation(object obj) 
        {
            // The is check also excludes null, so any other item leaves the selection as it was.
            // MainPageViewModel's BoardList handler maps a non-null CurrentData to
            // BoardListDetailView.
            if (obj != null && obj is BOARD_LIST)
            {
                BoardListData.CurrentData = obj as BOARD_LIST;
            }
        }


        private ICommand listCommand;
        public ICommand ListCommand
        {
            get
            {
                if (listCommand == null)
                    listCommand = new ActionCommand(new Action(() =>
                                                                    {
                                                                        // MainPageViewModel maps a cleared selection back to
                                                                        // BoardListView, which in turn re-attaches the board
                                                                        // listener here.
                                                                        BoardListData.CurrentData = null;
                                                                        IsEditting = false;
                                                                    }));

                return listCommand;
            }
        }


        private ICommand editCommand;
        public ICommand EditCommand
        {
            get
            {
                if (editCommand == null)
                    editCommand = new ActionCommand(new Action(() =>
                                                                    {
                                                                        // Only the flag changes; unlike AddCommand, there is
                                                                        // no login check.
                                                                        IsEditting = true;
                                                                    }));

                return editCommand;
            }
        }

        #endregion  /// ViewModel ///
    }
}
