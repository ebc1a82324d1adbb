/*
 * Code-behind for the registration form: it gets the MEF-exported MstMemberViewModel and binds
 * LayoutRoot to it.
 */
namespace SL5_BOARD.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using SL5_BOARD.ViewModels;
    using System.ComponentModel.Composition;
    using SL5_BOARD.Models;

    public partial class RegisterFormView : UserControl
    {
        private MstMemberViewModel mstMemberVM;
        [Import(typeof(MstMemberViewModel),AllowDefault=false)]
        public MstMemberViewModel MstMemberVM
        {
            get { return this.mstMemberVM; }
            set { this.mstMemberVM = value; }
        }

        public RegisterFormView()
        {
            InitializeComponent();
            // SatisfyImports must run before the DataContext assignment, or MstMemberVM would
            // still be null. It runs after InitializeComponent, which creates LayoutRoot.
            CompositionInitializer.SatisfyImports(this);
            LayoutRoot.DataContext = MstMemberVM;
        }
    }
}
