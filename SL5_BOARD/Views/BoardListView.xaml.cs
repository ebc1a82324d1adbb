namespace SL5_BOARD.Views
{
    using System.Windows.Controls;
    using System.ComponentModel.Composition;
    using SL5_BOARD.ViewModels;

    public partial class BoardListView : UserControl
    {
        private BoardListViewModel boardListVM;
        [Import(typeof(BoardListViewModel),AllowDefault=false)]
        public BoardListViewModel BoardListVM
        {
            get { return this.boardListVM; }
            set{this.boardListVM = value;}
        }

        public BoardListView()
        {
            InitializeComponent();
            CompositionInitializer.SatisfyImports(this);
            // The DataContext is set after SatisfyImports, so BoardListVM is already imported.
            this.DataContext = BoardListVM;
        }

        /// <summary>
        /// The grid is read-only. The row's 보기 button forwards its own row (the button's
        /// DataContext), whatever row the grid has selected.
        /// </summary>
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(((System.Windows.FrameworkElement)sender).DataContext != null)
            {
                BoardListVM.SelectChangedOperation(((System.Windows.FrameworkElement)sender).DataContext);
            }
        }
    }
}
