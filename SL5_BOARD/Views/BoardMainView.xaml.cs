/*
 * Hosts the board-list screen: on construction it asks MEF to fill the BoardMainViewModel import,
 * then binds its layout root to that view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using SL5_BOARD.ViewModels;
using SL5_BOARD.PublicData;

namespace SL5_BOARD.Views
{
    public partial class BoardMainView : UserControl
    {
        private BoardMainViewModel _boardMainVM;

        [Import(typeof(BoardMainViewModel))]
        public BoardMainViewModel BoardMainVM
        {
            get
            {
                return _boardMainVM;
            }
            set
            {
                _boardMainVM = value;
            }
        }

        public BoardMainView()
        {
            InitializeComponent();
            // This must run before the DataContext assignment below; otherwise BoardMainVM is
            // still null and every binding in the layout has no source.
            CompositionInitializer.SatisfyImports(this);
            LayoutRoot.DataContext = BoardMainVM;      
        }
        
    }
}
