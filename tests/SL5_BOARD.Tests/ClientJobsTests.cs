/*
 * Drives the board client's view models through their commands against the web part fixture,
 * covering login and logout, board administration, posts chosen from the menu and searched, post
 * writing and editing, member administration, and sign-up. One Client is kept in a static field
 * for every test, and each test's constructor signs it out first, so no test begins signed in.
 * Commands run inside ui.Do. Where results come later, a test calls ui.Settle on the client's
 * context or ui.Until with a condition before it checks them. What reached the server is read back
 * through ui.Load with the domain context's queries, apart from the checks on the view models' own
 * collections.
 */
using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Windows.Controls;
using SL5_BOARD.Web.Model;
using Xunit;

namespace SL5_BOARD.Tests
{
    /// <summary>
    /// The view models composed by MEF as the views compose them, driven by their commands as the screen
    /// drives them, against the web part.
    /// </summary>
    public class ClientJobsTests : IClassFixture<WebPart>
    {
        /// <summary>
        /// Static because xUnit builds a new instance of the class for each test; the one Client
        /// made by the first constructor is reused by all later ones.
        /// </summary>
        static Client client;
        readonly Ui ui;
        readonly Client c;

        public ClientJobsTests(WebPart web)
        {
            ui = web.Ui;
            ui.Do(() => client = client ?? new Client());
            c = client;
            // A test that signed in leaves the shared client signed in, so this logs out; the
            // posts test relies on AddCommand doing nothing while signed out.
            if (c.Main.LoginIF.IsLogin) ui.Do(() => c.Main.LogoutCommand.Execute(null));
        }

        /// <summary>
        /// Sets the credentials on the main view model before running its login command, then calls
        /// ui.Settle on the context before the caller checks the result.
        /// </summary>
        void Login(string email, string password)
        {
            c.Main.LoginEmail = email;
            c.Main.LoginPassword = password;
            ui.Do(() => c.Main.LoginCommand.Execute(null));
            ui.Settle(c.Context);
        }

        /// <summary>
        /// Clears the board chosen by an earlier test in the board administration, goes to another screen, then
        /// chooses the demo board from the menu, as MainPage offers it, and waits for its posts.
        /// </summary>
        void ChooseDemoBoard()
        {
            ui.Do(() =>
            {
                c.Main.BoardMainCommand.Execute(null);
                c.Boards.SelectChangedCommand.Execute(null);
                c.Main.MstMemberCommand.Execute(null);
                c.Main.SelectCommand.Execute(null);
            });
            ui.Settle(c.Context);
            // Single throws unless exactly one board has this name; the list read here is the main
            // view model's, after its SelectCommand and the Settle.
            var demo = c.Main.BoardMainData.CollectionData.Single(b => b.BOARD_NAME == "Demo MainPage");
            ui.Do(() => c.Main.MenuChangedCommand.Execute(demo));
            ui.Settle(c.Context);
        }

        /// <summary>
        /// Null when no listed post has the title; SingleOrDefault throws if two do, so the titles
        /// used by the tests differ from each other.
        /// </summary>
        BOARD_LIST Post(string title) { return c.Posts.BoardListData.ConditionData.SingleOrDefault(p => p.LIST_TITLE == title); }

        [Fact]
        public void LoginRefusesAWrongPasswordStoresTheLastLoginAndLogoutClearsTheLoginInfo()
        {
            Login("admin@localhost", "wrong");
            Assert.False(c.Main.LoginIF.IsLogin);
            // Only the end of the message is compared, so the text before the closing bracket may
            // be anything.
            Assert.EndsWith("] 메일 주소와 비밀번호를 확인해 주시기 바랍니다.", c.Main.MessageData);

            Login("admin@localhost", "CHANGE_ME");
            Assert.True(c.Main.LoginIF.IsLogin);
            Assert.Equal("관리자", c.Main.LoginIF.MemberName);
            Assert.Equal(1, c.Main.LoginIF.MstMemberIdx);
            // A DateTime never set has year 1, so a year past 2000 shows the login time reached
            // the database.
            ui.Until(() => ui.Load(x => x.GetMstMemberByLoginQuery("admin@localhost", "CHANGE_ME")).Single().LAST_LOGIN_DT.Year > 2000);

            ui.Do(() => c.Main.LogoutCommand.Execute(null));
            Assert.False(c.Main.LoginIF.IsLogin);
            // Logout leaves empty strings, not null, in the e-mail and the password.
            Assert.Equal("", c.Main.LoginIF.EMail);
            Assert.Equal("", c.Main.LoginPassword);
            Assert.Equal("로그아웃 되었습니다.", c.Main.MessageData);
        }

        [Fact]
        public void BoardAdministrationLoadsAddsLabelsSavesRemovesAndCancels()
        {
            ui.Do(() => c.Main.BoardMainCommand.Execute(null));
            Assert.Equal("BoardMainView", c.Main.LoginIF.CurrentViewName);
            ui.Do(() => c.Boards.SelectCommand.Execute(null));
            ui.Settle(c.Context);
            var data = c.Boards.BoardMainData;
            var demo = data.CollectionData.Single(b => b.BOARD_NAME == "Demo MainPage");

            ui.Do(() => c.Boards.AddCommand.Execute(null));
            var board = data.CurrentData;
            // A board added through AddCommand starts with this placeholder name, which the test
            // then replaces.
            Assert.Equal("신규 게시판의 명칭을 입력하세요", board.BOARD_NAME);
            board.BOARD_NAME = "공지사항";
            ui.Do(() => c.Boards.ChangeStateCommand.Execute("일시중지"));
            // The label passed as the parameter becomes the stored state code, 03 for this label.
            Assert.Equal("03", board.BOARD_STATE);
            ui.Do(() => c.Boards.SaveCommand.Execute(null));
            // The key is 0 for a board not yet saved, so the test waits for a positive key before
            // reading the board back.
            ui.Until(() => board.BOARD_MAIN_IDX > 0);
            Assert.Equal("03", ui.Load(x => x.GetBoardMainQuery()).Single(b => b.BOARD_NAME == "공지사항").BOARD_STATE);

            ui.Do(() => c.Boards.SelectChangedCommand.Execute(demo));
            // Selecting a saved board shows the label for its state code, not the code itself.
            Assert.Equal("사용중", data.BoardStateText);

            ui.Do(() => c.Boards.AddCommand.Execute(null));
            ui.Do(() => c.Boards.CancelCommand.Execute(null));
            // Since an unsaved board has key 0, finding none means cancel dropped the one just
            // added.
            Assert.DoesNotContain(data.CollectionData, b => b.BOARD_MAIN_IDX == 0);

            ui.Do(() =>
            {
                // The removal is sent by the same save command used for adds, both run in one
                // ui.Do.
                c.Boards.RemoveCommand.Execute(board);
                c.Boards.SaveCommand.Execute(null);
            });
            ui.Until(() => !ui.Load(x => x.GetBoardMainQuery()).Any(b => b.BOARD_NAME == "공지사항"));
        }

        [Fact]
        public void ChoosingABoardFromTheMenuLoadsItsPostsAndSearchFiltersThem()
        {
            // A separate domain context writes the two posts straight to the server, not through
            // the view models, so the test checks only how the menu loads them.
            var context = new Web.DomainService.SL5_BOARDDomainContext();
            int demo = ui.Load(x => x.GetBoardMainQuery()).Single(b => b.BOARD_NAME == "Demo MainPage").BOARD_MAIN_IDX;
            foreach (var title in new[] { "spring post", "autumn post" })
                context.BOARD_LISTs.Add(new BOARD_LIST { BOARD_MAIN_IDX = demo, MST_MEMBER_IDX = 1, LIST_TITLE = title, REG_DT = DateTime.Now });
            ui.Submit(context);

            ChooseDemoBoard();
            Assert.Equal("BoardListView", c.Main.LoginIF.CurrentViewName);
            Assert.NotNull(Post("spring post"));
            Assert.NotNull(Post("autumn post"));
            Assert.Equal("관리자", Post("spring post").MstMember.MEMBER_NAME);

            // The parameter is the search text; only the autumn post's title contains it, so
            // exactly one post must remain.
            ui.Do(() => c.Posts.SelectConditionCommand.Execute("autumn"));
            ui.Settle(c.Context);
            Assert.Equal("autumn post", Assert.Single(c.Posts.BoardListData.ConditionData).LIST_TITLE);
        }

        [Fact]
        public void PostsAreWrittenWhenSignedInSavedOpenedEditedCancelledAndRemoved()
        {
            ChooseDemoBoard();
            // While signed out, AddCommand adds nothing and does not start editing, which the next
            // two asserts check.
            int before = c.Posts.BoardListData.ConditionData.Count;
            ui.Do(() => c.Posts.AddCommand.Execute(null));
            Assert.Equal(before, c.Posts.BoardListData.ConditionData.Count);
            Assert.False(c.Posts.IsEditting);

            Login("admin@localhost", "CHANGE_ME");
            ui.Do(() => c.Posts.AddCommand.Execute(null));
            var post = c.Posts.BoardListData.CurrentData;
            Assert.Equal("BoardListDetailView", c.Main.LoginIF.CurrentViewName);
            Assert.True(c.Posts.IsEditting);
            post.LIST_TITLE = "written post";
            // The save command takes the rich text box and stores its Xaml as the post's
            // LIST_CONTENT, read back below.
            ui.Do(() => c.Posts.SaveCommand.Execute(new RichTextBox { Xaml = "<Section/>" }));
            Assert.False(c.Posts.IsEditting);
            ui.Until(() => post.BOARD_LIST_IDX > 0);
            Assert.Equal("<Section/>", ui.Load(x => x.GetBoardListByConditionQuery("written post")).Single().LIST_CONTENT);

            ui.Do(() => c.Posts.ListCommand.Execute(null));
            Assert.Equal("BoardListView", c.Main.LoginIF.CurrentViewName);
            ui.Do(() => c.Posts.SelectChangedCommand.Execute(post));
            Assert.Equal("BoardListDetailView", c.Main.LoginIF.CurrentViewName);
            ui.Do(() => c.Posts.EditCommand.Execute(null));
            post.LIST_TITLE = "draft post";
            ui.Do(() => c.Posts.CancelCommand.Execute(null));
            // Cancel puts back the saved title and returns to the list.
            Assert.Equal("written post", post.LIST_TITLE);
            Assert.Equal("BoardListView", c.Main.LoginIF.CurrentViewName);

            ui.Do(() => c.Posts.SelectChangedCommand.Execute(post));
            ui.Do(() => c.Posts.EditCommand.Execute(null));
            post.LIST_TITLE = "edited post";
            ui.Do(() => c.Posts.SaveCommand.Execute(new RichTextBox { Xaml = "<Section>edited</Section>" }));
            ui.Until(() => ui.Load(x => x.GetBoardListByConditionQuery("edited post")).Count == 1);

            ui.Do(() => c.Posts.SelectChangedCommand.Execute(post));
            ui.Do(() => c.Posts.RemoveCommand.Execute(null));
            // Remove takes the post out of the list at once; the server row is checked separately
            // below.
            Assert.Null(Post("edited post"));
            ui.Until(() => ui.Load(x => x.GetBoardListByConditionQuery("edited post")).Count == 0);
        }

        [Fact]
        public void MemberAdministrationLoadsSearchesAddsSelectsSavesRemovesAndCancels()
        {
            var m = c.Members;
            ui.Do(() => c.Main.MstMemberCommand.Execute(null));
            ui.Do(() => m.SelectCommand.Execute(null));
            ui.Settle(c.Context);
            Assert.Contains(m.MstMemberData.ConditionData, x => x.EMAIL == "admin@localhost");

            ui.Do(() => m.AddCommand.Execute(null));
            var member = m.CurrentMember;
            member.EMAIL = "c7@localhost";
            member.MEMBER_NAME = "홍길동";
            ui.Do(() => m.SaveCommand.Execute(null));
            ui.Until(() => member.MST_MEMBER_IDX > 0);

            ui.Do(() => m.SelectConditionCommand.Execute("길동"));
            ui.Settle(c.Context);
            // Assert.Same requires the search to return the very object added earlier, not a copy
            // loaded anew.
            Assert.Same(member, Assert.Single(m.MstMemberData.ConditionData));

            ui.Do(() => m.SelectChangedCommand.Execute(member));
            Assert.Same(member, m.CurrentMember);
            member.NICK_NAME = "draft";
            ui.Do(() => m.CancelCommand.Execute(null));
            // Cancel undoes the edit back to the saved value, which for this member's NICK_NAME
            // was null.
            Assert.Null(member.NICK_NAME);
            member.NICK_NAME = "gildong";
            ui.Do(() => m.SaveCommand.Execute(null));
            ui.Until(() => ui.Load(x => x.GetMstMemberByConditionQuery("gildong")).Count == 1);

            ui.Do(() =>
            {
                m.RemoveCommand.Execute(member);
                m.SaveCommand.Execute(null);
            });
            ui.Until(() => ui.Load(x => x.GetMstMemberByConditionQuery("c7@localhost")).Count == 0);
        }

        [Fact]
        public void SignUpNeedsBothAgreementsChecksTheEmailSavesAndSignsTheNewMemberIn()
        {
            var m = c.Members;
            ui.Do(() => c.Main.RegistCommand.Execute(null));
            // Confirming before either agreement is chosen leaves the agreement screen in place.
            ui.Do(() => m.RegistConfirmCommand.Execute(null));
            Assert.Equal("RegisterView", c.Main.LoginIF.CurrentViewName);

            ui.Do(() =>
            {
                // Both groups are given the agreeing option in turn; only then does confirming
                // reach the form view.
                m.RegistOptionCommand.Execute(new RadioButton { GroupName = "Clause", Content = "동의합니다." });
                m.RegistOptionCommand.Execute(new RadioButton { GroupName = "Person", Content = "동의합니다." });
                m.RegistConfirmCommand.Execute(null);
            });
            Assert.Equal("RegisterFormView", c.Main.LoginIF.CurrentViewName);
            var member = m.CurrentMember;
            Assert.Equal(EntityState.New, member.EntityState);

            // An e-mail already in use is tried first, then a fresh one; each check's answer is
            // waited for in MessageData.
            member.EMAIL = "admin@localhost";
            ui.Do(() => m.DuplicationCommand.Execute(null));
            ui.Until(() => c.Main.MessageData.EndsWith("이미 존재하는 이메일 입니다."));
            member.EMAIL = "c8@localhost";
            ui.Do(() => m.DuplicationCommand.Execute(null));
            ui.Until(() => c.Main.MessageData.EndsWith("사용 가능한 이메일 입니다."));

            member.PASSWORD = "c8-password";
            member.MEMBER_NAME = "신입";
            member.NICK_NAME = "newbie";
            ui.Do(() => m.SaveCommand.Execute(null));
            // Saving a sign-up also signs the new member in and leaves no current view name.
            ui.Until(() => c.Main.LoginIF.IsLogin);
            Assert.Equal("c8@localhost", c.Main.LoginIF.EMail);
            Assert.Equal("", c.Main.LoginIF.CurrentViewName);
            // The new member can be found with the e-mail and password given at sign-up.
            Assert.Single(ui.Load(x => x.GetMstMemberByLoginQuery("c8@localhost", "c8-password")));
        }
    }
}
