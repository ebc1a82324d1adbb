/*
 * Checks the client-side rules without a server: value converters, the label that mirrors a
 * board's state code, navigation driven by view names, the timestamped messages the models write
 * on bad input or failed calls, and what cancel removes. Calls that would reach the server are
 * pointed at an address the tests expect to fail. A private `Ui` then pumps their completions
 * until the model shows its end state.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using SL5_BOARD.Converter;
using SL5_BOARD.Models;
using SL5_BOARD.PublicData;
using SL5_BOARD.ViewModels;
using SL5_BOARD.Web.Model;
using Xunit;

namespace SL5_BOARD.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the converters, the board state label, navigation by view name, the models'
    /// messages on bad input, and what cancel leaves. No web part is needed for these.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Calls the converter with `object` as the target type and the invariant culture, so the
        /// results do not depend on the machine's culture.
        /// </summary>
        static object To(IValueConverter converter, object value, object parameter = null)
        {
            return converter.Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);
        }

        static object Back(IValueConverter converter, object value, object parameter = null)
        {
            return converter.ConvertBack(value, typeof(object), parameter, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void BoardTypeConverterMapsCodesToNamesAndBack()
        {
            var converter = new BoardTypeConverter();
            Assert.Equal("사진게시판", To(converter, "PIC"));
            Assert.Equal("", To(converter, "XYZ"));
            Assert.Equal("ETC", Back(converter, "기타게시판"));
            // A null name going back gives an empty string, not null.
            Assert.Equal("", Back(converter, null));
        }

        [Fact]
        public void VisibilityConvertersShowAndHideByLoginState()
        {
            Assert.Equal(Visibility.Visible, To(new VisibilityConverter(), true));
            // Null counts as not logged in, so the control is collapsed.
            Assert.Equal(Visibility.Collapsed, To(new VisibilityConverter(), null));
            // The reverse converter also accepts strings. "True" collapses, while a string that is
            // not "True", such as "yes", leaves the control visible.
            Assert.Equal(Visibility.Collapsed, To(new VisibilityReversConverter(), "True"));
            Assert.Equal(Visibility.Visible, To(new VisibilityReversConverter(), "yes"));
            Assert.Equal(false, To(new BoolReverseConverter(), true));
            // Null inverts to true, so null is treated as false.
            Assert.Equal(true, To(new BoolReverseConverter(), null));
        }

        [Fact]
        public void RadioConvertersCheckTheMatchingChoiceAndWriteItBack()
        {
            // Both radio converters must agree on every case below, so one loop checks them alike.
            foreach (IValueConverter converter in new IValueConverter[] { new ValueToBoolConverter(), new ClauseToStringConverter() })
            {
                Assert.Equal(true, To(converter, "사용중", "사용중"));
                Assert.Equal(false, To(converter, "삭제", "사용중"));
                Assert.Equal(false, To(converter, null, "사용중"));
                Assert.Equal("사용중", Back(converter, true, "사용중"));
                // Unchecking writes back an empty string, not null and not the parameter.
                Assert.Equal("", Back(converter, false, "사용중"));
            }
        }

        [Fact]
        public void ContentConvertersWrapPlainTextAndSizeTheEditor()
        {
            var xaml = (string)To(new TextToXMLConverter(), "a<b");
            Assert.Contains("<Run>a&lt;b</Run>", xaml);
            var section = "<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"/>";
            Assert.Equal(section, To(new TextToXMLConverter(), section));
            // An actual height of 600 maps to 464, which is 136 less. Null maps to 0. Only these
            // two points are pinned.
            Assert.Equal(464d, To(new ActualHeightToHeightConverter(), 600d));
            Assert.Equal(0d, To(new ActualHeightToHeightConverter(), null));
        }

        [Fact]
        public void BoardStateLabelAndCodeFollowEachOther()
        {
            var boardMain = new BoardMain();
            boardMain.CurrentData = new BOARD_MAIN { BOARD_STATE = "03" };
            Assert.Equal("일시중지", boardMain.BoardStateText);
            boardMain.BoardStateText = "준비중";
            Assert.Equal("01", boardMain.CurrentData.BOARD_STATE);
            // An unknown label leaves the code as it was ("01"). An unknown code such as "99"
            // reads as the Korean unknown label instead.
            boardMain.BoardStateText = "알수없음";
            Assert.Equal("01", boardMain.CurrentData.BOARD_STATE);
            boardMain.CurrentData = new BOARD_MAIN { BOARD_STATE = "99" };
            Assert.Equal("알수없음", boardMain.BoardStateText);
            boardMain.CurrentData = null;
            // With no current row the label is empty.
            Assert.Equal("", boardMain.BoardStateText);
            // No assertion follows: the test only requires that setting a label with no current
            // row does not throw.
            boardMain.BoardStateText = "삭제";
        }

        [Fact]
        public void NavigationSetsTheViewNameThatPostSelectionFollows()
        {
            // The models are set by hand rather than through MEF, so `LoginIF` and `BoardListData`
            // are fresh and unshared.
            var main = new MainPageViewModel { LoginIF = new LoginInfo(), BoardListData = new BoardList() };
            string raised = null;
            main.PropertyChanged += (s, e) => raised = e.PropertyName;
            main.MstMemberCommand.Execute(null);
            Assert.Equal("MstMemberView", main.LoginIF.CurrentViewName);
            Assert.Equal("CurrentViewName", raised);
            main.RegistCommand.Execute(null);
            Assert.Equal("RegisterView", main.LoginIF.CurrentViewName);
            // Selecting a post on the list model switches the view to the detail view, and
            // clearing the selection returns it to the list view. The view model therefore follows
            // `BoardListData.CurrentData`.
            main.BoardListData.CurrentData = new BOARD_LIST();
            Assert.Equal("BoardListDetailView", main.LoginIF.CurrentViewName);
            main.BoardListData.CurrentData = null;
            Assert.Equal("BoardListView", main.LoginIF.CurrentViewName);
        }

        [Fact]
        public void ModelsReportBadInputInTheirMessage()
        {
            var boardMain = new BoardMain();
            // Both null and an object of the wrong type produce the same message suffix after a
            // bracketed prefix.
            boardMain.Adding(null);
            Assert.EndsWith("] 데이터가 없거나 형식이 다릅니다.", boardMain.MessageData);
            var boardList = new BoardList();
            boardList.Removing("not a post");
            Assert.EndsWith("] 데이터가 없거나 형식이 다릅니다.", boardList.MessageData);
            var member = new MstMember();
            member.Removing(null);
            // The prefix starts with the current date, written as year-month-day.
            Assert.StartsWith("[" + DateTime.Now.ToString("yyyy-MM-dd"), member.MessageData);
        }

        [Fact]
        public void AFailedMemberSearchSaysItFailedWithoutTheLoginHint()
        {
            Environment.SetEnvironmentVariable("APPLICATION_SOURCE", "http://127.0.0.1:1/");
            // A private `Ui` rather than the fixture's, since this class has no web fixture.
            var ui = new Ui();
            var member = new MstMember { BoardDomainService = new BoardContext() };
            // `Do` installs `ui` as the synchronization context before the call, so the completion
            // is posted to its queue. `Until` then runs queued completions until the message is
            // set.
            ui.Do(() => member.Getting("kim"));
            ui.Until(() => member.MessageData != null);
            // The failure message of a member search carries only the generic failure suffix.
            Assert.EndsWith("] 작업 실패", member.MessageData);
        }

        [Fact]
        public void FailedLoadsAndSavesSayTheyFailedKeepTheListAndSignNobodyIn()
        {
            Environment.SetEnvironmentVariable("APPLICATION_SOURCE", "http://127.0.0.1:1/");
            var ui = new Ui();
            var context = new BoardContext();
            var boardList = new BoardList { BoardDomainService = context };
            var shown = boardList.ConditionData;
            ui.Do(() => boardList.Getting(""));
            ui.Until(() => boardList.MessageData != null);
            Assert.EndsWith("] 조회 작업이 실패 했습니다.", boardList.MessageData);
            // The collection instance shown before the load is kept, so bound views keep their
            // list after a failed load.
            Assert.Same(shown, boardList.ConditionData);

            boardList.Adding(new BOARD_LIST { LIST_TITLE = "new" });
            ui.Do(() => boardList.Saving());
            // `MessageData` still holds the load failure, so waiting for non-null would end at
            // once. The wait looks for the save-failure suffix instead.
            ui.Until(() => boardList.MessageData.EndsWith("] 저장 작업을 실패 했습니다."));

            var boardMain = new BoardMain { BoardDomainService = context };
            boardMain.Adding(new BOARD_MAIN());
            ui.Do(() => boardMain.Saving());
            ui.Until(() => boardMain.MessageData != null);
            Assert.EndsWith("] 작업을 실패 했습니다.", boardMain.MessageData);

            var member = new MstMember { BoardDomainService = context };
            member.Adding(new MST_MEMBER { EMAIL = "new@localhost" });
            ui.Do(() => member.Saving());
            ui.Until(() => member.MessageData != null);
            Assert.EndsWith("] 작업을 실패 했습니다.", member.MessageData);
            ui.Do(() => member.SavingNewMember());
            // The test expects `InvalidOperationException` from a completion run by the pump or
            // from the condition. It does not expect the timeout, which raises `TimeoutException`.
            // Afterwards nobody is signed in and the member is not flagged as new.
            Assert.Throws<InvalidOperationException>(() => ui.Until(() => member.LoginMember != null));
            Assert.Null(member.LoginMember);
            Assert.False(member.IsNewMember);
        }

        [Fact]
        public void CancelDropsNewRowsFromTheContextAndTheList()
        {
            // No address is set and no `Ui` is used: cancel is expected to work on the local
            // context alone.
            var context = new BoardContext();
            var boardList = new BoardList { BoardDomainService = context };
            var post = new BOARD_LIST { LIST_TITLE = "new" };
            boardList.Adding(post);
            // Adding also selects the new row.
            Assert.Same(post, boardList.CurrentData);
            boardList.Canceling();
            // Cancel removes the unsaved row from the domain context's entity set, from the shown
            // list, and from the selection.
            Assert.Empty(context.Context.BOARD_LISTs);
            Assert.Empty(boardList.ConditionData);
            Assert.Null(boardList.CurrentData);

            var boardMain = new BoardMain { BoardDomainService = context };
            var board = new BOARD_MAIN();
            boardMain.Adding(board);
            // Confirms that `Adding` put the board into the shared context, so the empty set
            // afterwards is the work of `Canceling`.
            Assert.Single(context.Context.BOARD_MAINs);
            boardMain.Canceling();
            Assert.Empty(context.Context.BOARD_MAINs);
        }
    }
}
