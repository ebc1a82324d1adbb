/*
 * Runs each create, read, update and delete job against the running web part, the way the client
 * does. Writes go through one `SL5_BOARDDomainContext` per test and `Ui.Submit`. Reads use
 * `Ui.Load`, which builds a fresh context each time, so they show what the server stored, not the
 * writer's cache. One `WebPart` fixture and its database are shared by all tests in the class.
 * Tests therefore pick rows by their own names or indexes, and other tests' rows may also be
 * present.
 */
using System;
using System.IO;
using System.Linq;
using SL5_BOARD.Web.DomainService;
using SL5_BOARD.Web.Model;
using Xunit;

namespace SL5_BOARD.Tests
{
    /// <summary>
    /// The web part reached over HTTP through SL5_BOARDDomainContext, as the client reaches it.
    /// </summary>
    public class WebJobsTests : IClassFixture<WebPart>
    {
        /// <summary>
        /// Kept for `Stop`, `Start` and `Folder` in the restart test.
        /// </summary>
        readonly WebPart web;
        readonly Ui ui;

        /// <summary>
        /// xUnit creates the fixture once for the class and passes the same instance to each test's
        /// constructor.
        /// </summary>
        public WebJobsTests(WebPart web)
        {
            this.web = web;
            ui = web.Ui;
        }

        /// <summary>
        /// Reads the seeded demo board's index through a fresh load, then queues a post on that
        /// board under member index 1 in the caller's context. Nothing is sent until the caller
        /// submits. `Single` throws if the demo board is missing or duplicated.
        /// </summary>
        BOARD_LIST NewPost(SL5_BOARDDomainContext context, string title, string content)
        {
            int demo = ui.Load(c => c.GetBoardMainQuery()).Single(b => b.BOARD_NAME == "Demo MainPage").BOARD_MAIN_IDX;
            var post = new BOARD_LIST { BOARD_MAIN_IDX = demo, MST_MEMBER_IDX = 1, LIST_TITLE = title, LIST_CONTENT = content, REG_DT = DateTime.Now };
            context.BOARD_LISTs.Add(post);
            return post;
        }

        [Fact]
        public void FirstStartCreatesAndSeedsTheDatabaseAndASecondStartKeepsIt()
        {
            // The seed holds one demo board in state "02" and an admin with status 1 who can log
            // in with the seeded password.
            Assert.Single(ui.Load(c => c.GetBoardMainQuery()), b => b.BOARD_NAME == "Demo MainPage" && b.BOARD_STATE == "02");
            var admin = Assert.Single(ui.Load(c => c.GetMstMemberByLoginQuery("admin@localhost", "CHANGE_ME")));
            Assert.Equal(1, admin.STATUS);
            // The database file sits under the copied folder, so each fixture starts from a new
            // file.
            Assert.True(File.Exists(Path.Combine(web.Folder, "App_Data", "SL5_BOARD.db")));

            web.Stop();
            // `Start` picks a new free port and rewrites `APPLICATION_SOURCE`. The `Single` checks
            // then show that the data survived and the seed was not added twice.
            web.Start();
            Assert.Single(ui.Load(c => c.GetBoardMainQuery()), b => b.BOARD_NAME == "Demo MainPage");
            Assert.Single(ui.Load(c => c.GetMstMemberByConditionQuery("admin@localhost")));
        }

        [Fact]
        public void BoardsAreListedInOrderAddedChangedAndDeleted()
        {
            var context = new SL5_BOARDDomainContext();
            var last = new BOARD_MAIN { BOARD_NAME = "last board", BOARD_ORDER = 50, REG_DT = DateTime.Now };
            var first = new BOARD_MAIN { BOARD_NAME = "first board", BOARD_ORDER = 0, REG_DT = DateTime.Now };
            // The order-50 board is added before the order-0 board, so the listing order cannot
            // come from insertion order.
            context.BOARD_MAINs.Add(last);
            context.BOARD_MAINs.Add(first);
            ui.Submit(context);
            // Submit fills in the server-assigned indexes on the tracked entities.
            Assert.True(first.BOARD_MAIN_IDX > 0 && last.BOARD_MAIN_IDX != first.BOARD_MAIN_IDX);

            var names = ui.Load(c => c.GetBoardMainQuery()).Select(b => b.BOARD_NAME).ToList();
            // The boards are expected in `BOARD_ORDER` order, with the seeded board falling
            // between orders 0 and 50.
            Assert.True(names.IndexOf("first board") < names.IndexOf("Demo MainPage") && names.IndexOf("Demo MainPage") < names.IndexOf("last board"));
            Assert.Contains(ui.Load(c => c.GetBoardMainByIncludeBoardListQuery()), b => b.BOARD_NAME == "last board");

            // The update and the delete travel in one submit. Both entities are still tracked by
            // `context` from the earlier submit.
            last.BOARD_DESC = "changed";
            context.BOARD_MAINs.Remove(first);
            ui.Submit(context);
            var boards = ui.Load(c => c.GetBoardMainQuery());
            Assert.Equal("changed", boards.Single(b => b.BOARD_NAME == "last board").BOARD_DESC);
            Assert.DoesNotContain(boards, b => b.BOARD_NAME == "first board");
        }

        [Fact]
        public void PostsAreListedSearchedByConditionAndBoardChangedAndDeleted()
        {
            var context = new SL5_BOARDDomainContext();
            var apple = NewPost(context, "fruit apple", "red fruit");
            var pear = NewPost(context, "fruit pear", "green fruit");
            ui.Submit(context);

            var all = ui.Load(c => c.GetBoardListQuery());
            // The post added second is listed first.
            Assert.True(all.FindIndex(p => p.LIST_TITLE == "fruit pear") < all.FindIndex(p => p.LIST_TITLE == "fruit apple"));
            // "green" appears only in the pear's content, and "fruit app" only in the apple's
            // title, so the condition search covers both title and content.
            Assert.Equal("fruit pear", Assert.Single(ui.Load(c => c.GetBoardListByConditionQuery("green"))).LIST_TITLE);
            Assert.Equal("fruit apple", Assert.Single(ui.Load(c => c.GetBoardListByConditionQuery("fruit app"))).LIST_TITLE);
            // All posts from `NewPost` share the demo board, so only this test's "fruit" posts are
            // counted.
            Assert.Equal(2, ui.Load(c => c.GetBoardListByBoardMainQuery(apple.BOARD_MAIN_IDX, "")).Count(p => p.LIST_TITLE.StartsWith("fruit")));
            Assert.Single(ui.Load(c => c.GetBoardListByBoardMainQuery(apple.BOARD_MAIN_IDX, "red")));
            // Index plus 100 is taken to match no board, which gives an empty list.
            Assert.Empty(ui.Load(c => c.GetBoardListByBoardMainQuery(apple.BOARD_MAIN_IDX + 100, "")));

            apple.LIST_TITLE = "fruit apple pie";
            context.BOARD_LISTs.Remove(pear);
            ui.Submit(context);
            // The renamed title is found by its new text, and the deleted post no longer matches.
            Assert.Single(ui.Load(c => c.GetBoardListByConditionQuery("apple pie")));
            Assert.Empty(ui.Load(c => c.GetBoardListByConditionQuery("fruit pear")));
        }

        [Fact]
        public void RepliesAreListedByPostAddedChangedAndDeleted()
        {
            var context = new SL5_BOARDDomainContext();
            var post = NewPost(context, "reply post", "");
            // The post is submitted first so that it has its server index before the replies refer
            // to it.
            ui.Submit(context);
            var first = new BOARD_REPLY { BOARD_LIST_IDX = post.BOARD_LIST_IDX, REPLY_CONTENT = "first reply", REG_DT = DateTime.Now };
            var second = new BOARD_REPLY { BOARD_LIST_IDX = post.BOARD_LIST_IDX, REPLY_CONTENT = "second reply", REG_DT = DateTime.Now };
            context.BOARD_REPLies.Add(first);
            context.BOARD_REPLies.Add(second);
            ui.Submit(context);

            Assert.Equal(2, ui.Load(c => c.GetBoardReplyByBoardListQuery(post.BOARD_LIST_IDX)).Count);
            Assert.Contains(ui.Load(c => c.GetBoardReplyQuery()), r => r.REPLY_CONTENT == "second reply");
            // Replies are filtered by post: an index 100 past the post's matches none.
            Assert.Empty(ui.Load(c => c.GetBoardReplyByBoardListQuery(post.BOARD_LIST_IDX + 100)));

            first.REPLY_CONTENT = "changed reply";
            context.BOARD_REPLies.Remove(second);
            ui.Submit(context);
            Assert.Equal("changed reply", Assert.Single(ui.Load(c => c.GetBoardReplyByBoardListQuery(post.BOARD_LIST_IDX))).REPLY_CONTENT);
        }

        [Fact]
        public void AttachmentsAreListedByPostAddedChangedAndDeleted()
        {
            var context = new SL5_BOARDDomainContext();
            var post = NewPost(context, "attachment post", "");
            ui.Submit(context);
            var photo = new BOARD_ATTACH { BOARD_LIST_IDX = post.BOARD_LIST_IDX, FILE_NAME = "photo", FILE_EXT = "png", FILE_SIZE = 2048, REG_DT = DateTime.Now };
            // The memo has no `FILE_SIZE`, so a missing size must still save.
            var memo = new BOARD_ATTACH { BOARD_LIST_IDX = post.BOARD_LIST_IDX, FILE_NAME = "memo", FILE_EXT = "txt", REG_DT = DateTime.Now };
            context.BOARD_ATTACHes.Add(photo);
            context.BOARD_ATTACHes.Add(memo);
            ui.Submit(context);

            Assert.Equal(2, ui.Load(c => c.GetBoardAttachByBoardListQuery(post.BOARD_LIST_IDX)).Count);
            // The size 2048 comes back unchanged.
            Assert.Contains(ui.Load(c => c.GetBoardAttachQuery()), a => a.FILE_NAME == "photo" && a.FILE_SIZE == 2048);

            memo.FILE_EXT = "md";
            context.BOARD_ATTACHes.Remove(photo);
            ui.Submit(context);
            Assert.Equal("md", Assert.Single(ui.Load(c => c.GetBoardAttachByBoardListQuery(post.BOARD_LIST_IDX))).FILE_EXT);
        }

        [Fact]
        public void MembersAreListedLoggedInSearchedAddedChangedDeletedAndCheckedForDuplicateEmail()
        {
            var context = new SL5_BOARDDomainContext();
            var kim = new MST_MEMBER { EMAIL = "kim@localhost", PASSWORD = "pw", MEMBER_NAME = "김철수", NICK_NAME = "kim", REG_DT = DateTime.Now, LAST_LOGIN_DT = DateTime.Now };
            var lee = new MST_MEMBER { EMAIL = "lee@localhost", PASSWORD = "pw", MEMBER_NAME = "이영희", NICK_NAME = "lee", REG_DT = DateTime.Now, LAST_LOGIN_DT = DateTime.Now };
            context.MST_MEMBERs.Add(kim);
            context.MST_MEMBERs.Add(lee);
            ui.Submit(context);

            // At least three: the seeded admin plus the two added here.
            Assert.True(ui.Load(c => c.GetMstMemberQuery()).Count >= 3);
            Assert.Equal("김철수", Assert.Single(ui.Load(c => c.GetMstMemberByLoginQuery("kim@localhost", "pw"))).MEMBER_NAME);
            // Login needs both the email and the password; a wrong password gives an empty list,
            // not an error.
            Assert.Empty(ui.Load(c => c.GetMstMemberByLoginQuery("kim@localhost", "wrong")));
            // The condition search matches part of the member name.
            Assert.Equal("lee@localhost", Assert.Single(ui.Load(c => c.GetMstMemberByConditionQuery("영희"))).EMAIL);

            bool? taken = null, free = null;
            ui.Do(() =>
            {
                // Both invoke callbacks are posted to `ui`'s queue while it is the current
                // context. `Until` runs them, then the flags show that an existing email is
                // reported as taken and an unknown one as free.
                context.GetMstMemberByIsDuplicationEmail("lee@localhost", op => taken = op.Value, null);
                context.GetMstMemberByIsDuplicationEmail("nobody@localhost", op => free = op.Value, null);
            });
            ui.Until(() => taken.HasValue && free.HasValue);
            Assert.True(taken.Value);
            Assert.False(free.Value);

            kim.NICK_NAME = "chulsoo";
            context.MST_MEMBERs.Remove(lee);
            ui.Submit(context);
            // The changed nickname is searchable, and the deleted member's email no longer
            // matches.
            Assert.Single(ui.Load(c => c.GetMstMemberByConditionQuery("chulsoo")));
            Assert.Empty(ui.Load(c => c.GetMstMemberByConditionQuery("lee@localhost")));
        }
    }
}
