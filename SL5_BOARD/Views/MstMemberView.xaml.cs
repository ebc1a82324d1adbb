/*
 * A member page whose view model comes from composition and becomes the layout's data context.
 * SatisfyImports must run after InitializeComponent and before the assignment, or LayoutRoot or
 * MstMemberVM would still be null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SL5_BOARD.ViewModels;
using System.ComponentModel.Composition;

namespace SL5_BOARD.Views
{
    public partial class MstMemberView : UserControl
    {
        [Import(typeof(MstMemberViewModel))]
        public MstMemberViewModel MstMemberVM { get; set; }

        public MstMemberView()
        {
            InitializeComponent();
            CompositionInitializer.SatisfyImports(this);
            this.LayoutRoot.DataContext = MstMemberVM;
        }
    }
}
