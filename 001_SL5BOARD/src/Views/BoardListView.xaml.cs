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
        /// The grid is read-only. The row's 보기 button forwards the grid's current SelectedItem and
        /// does nothing while no row is selected.
        /// </summary>
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(this.grdBoardList.SelectedItem != null)
            {
                BoardListVM.SelectChangedOperation(this.grdBoardList.SelectedItem);
            }
        }
    }
}
