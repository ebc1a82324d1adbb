/*
 * Builds the registration screen: MEF supplies a MstMemberViewModel that becomes the layout root's
 * DataContext, and two text blocks are filled in code with fixed Korean notices, one holding usage
 * rules and one holding personal-information terms.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using SL5_BOARD.ViewModels;

namespace SL5_BOARD.Views
{
    public partial class RegisterView : UserControl
    {
        private MstMemberViewModel _mstMemberVM;

        [Import(typeof(MstMemberViewModel))]
        public MstMemberViewModel MstMemberVM
        {
            get
            {
                return _mstMemberVM;
            }
            set
            {
                _mstMemberVM = value;
            }
        }

        public RegisterView()
        {
            InitializeComponent();
            CompositionInitializer.SatisfyImports(this);
            this.LayoutRoot.DataContext = this.MstMemberVM;

            // One StringBuilder serves both blocks; the Clear call between them keeps the first
            // notice's lines out of the second, and AppendLine ends each line with a line break.
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendLine("1. 허위 작성시 아이디가 삭제 될 수 있습니다.");
            s.AppendLine("2. 광고, 스펨 관련 글 작성시 강제 퇴출 됩니다.");
            this.txtClause.Text = s.ToString();
            s.Clear();

            s.AppendLine("1. 회원탈퇴 후 30일 이후 개인정보가 삭제됩니다.");
            s.AppendLine("2. 개인정보는 본 사이트에서만 사용 됩니다.");
            this.txtPerson.Text = s.ToString();
        }
    }
}
