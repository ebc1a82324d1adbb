/*
 * Hosts the application shell: composition supplies the view model, which becomes the layout's
 * data context and is watched for a change of view name. Six page views are built once up front.
 * Each name change swaps the matching instance into the view model's CurrentView, so switching
 * back to a page reuses the same control.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Microsoft.Expression.Interactivity;
using Microsoft.Expression.Interactivity.Core;
using Microsoft.Expression.Interactivity.Media;
using Microsoft.Expression.Interactivity.Layout;
using SL5_BOARD.ViewModels;
using SL5_BOARD.Views;

namespace SL5_BOARD
{
    public partial class MainPage : UserControl
    {
        MainPageViewModel mainVM;
        /// <summary>
        /// CompositionInitializer.SatisfyImports fills this in the constructor, and the page reads
        /// it right afterwards.
        /// </summary>
        [Import(typeof(MainPageViewModel))]
        public MainPageViewModel MainPageVM
        {
            get { return mainVM; }
            set { mainVM = value; }
        }

        public virtual BoardMainView VBoardMainView { get; set; }
        public virtual BoardListView VBoardListView { get; set; }
        public virtual MstMemberView VMstMemberView { get; set; }
        public virtual BoardListDetailView VBoardListDetailView { get; set; }
        public virtual RegisterView VRegisterView { get; set; }
        public virtual RegisterFormView VRegisterFormView { get; set; }

        public MainPage()
        {
            InitializeComponent();
            // Must run before the next lines: until imports are satisfied MainPageVM is null, and
            // subscribing to its PropertyChanged would throw.
            CompositionInitializer.SatisfyImports(this);
            this.LayoutRoot.DataContext = MainPageVM;
            MainPageVM.PropertyChanged += new PropertyChangedEventHandler(MainPageVM_PropertyChanged);
            
            // Each page is created once here and reused on every later switch, rather than rebuilt
            // per navigation.
            VBoardMainView = new BoardMainView();
            VBoardListView = new BoardListView();
            VMstMemberView = new MstMemberView();
            VBoardListDetailView = new BoardListDetailView();
            VRegisterView = new RegisterView();
            VRegisterFormView = new RegisterFormView();
        }

        private void MainPageVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change announced as CurrentViewName triggers a switch, and the new name is
            // then read from LoginIF rather than from the event.
            switch (e.PropertyName)
            {
                case "CurrentViewName": 
                    // A name matching none of the cases leaves CurrentView as it was, while the
                    // empty name clears it. For example, "RegisterView" shows VRegisterView and ""
                    // shows nothing.
                    switch (MainPageVM.LoginIF.CurrentViewName)
                    {
                        case "BoardMainView":
                            MainPageVM.CurrentView = VBoardMainView;
                            break;

                        case "BoardListView":
                            MainPageVM.CurrentView = VBoardListView;
                            break;

                        case "MstMemberView":
                            MainPageVM.CurrentView = VMstMemberView;
                            break;

                        case "BoardListDetailView":
                            MainPageVM.CurrentView = VBoardListDetailView;
                            break;

                        case "RegisterView":
                            MainPageVM.CurrentView = VRegisterView;
                            break;
                        case "RegisterFormView":
                            MainPageVM.CurrentView = VRegisterFormView;
                            break;

                        case "":
                            MainPageVM.CurrentView = null;
                            break;
                    }
                        break;
            }
        }
    }
}
