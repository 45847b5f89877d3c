/*
 * Exercises the Manage Books form end to end. Each test rebuilds the static book list, shows the
 * form non-modally, presses its buttons by control name, then checks the ListView rows or the book
 * objects. A button can open modal windows that block PerformClick, so the Click helper runs a
 * Windows Forms timer whose ticks, pumped by the modal message loop, answer each new top window
 * with a scripted action and record what it showed. Press builds those actions, and Rows, Ids,
 * Select and Check read or set the list and the radio buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The book list is static and Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LibraryProjectIIwithGuis.Tests
{
    /// <summary>
    /// Drives Manage Books as Program creates it, through its buttons. Each test starts with the
    /// same three books; book 2 is issued to member 5 and so is the only issued one.
    /// </summary>
    public class BooksDialogTests : IDisposable
    {
        private const string SelectFirst = "Please select a book first.";
        private const string NotFound = "Your entered keyword is not found. Please try using some other keyword or try to use another searchby mode.";

        private readonly books_dialog dialog;

        public BooksDialogTests()
        {
            // Clearing the static list first means the three adds get IDs 1, 2 and 3 in every
            // test, whatever an earlier test left.
            book.Firstbook = null;
            book.addbook("C Primer", "Kernighan", "Prentice", "Computing", "Programming", "2020-01-05");
            book.addbook("Dune", "Herbert", "Chilton", "Fiction", "Novel", "2021-03-01");
            book.addbook("Dune Messiah", "Herbert", "Putnam", "Fiction", "Novel", "2021-03-02");
            book.findbook(2).setholder(5);
            // Created after the books, so it opens showing them. Show, unlike ShowDialog, returns
            // at once so the test can drive the form.
            dialog = new books_dialog();
            dialog.Show();
        }

        public void Dispose()
        {
            dialog.Dispose();
            // Resets the static list so no book outlives the test.
            book.Firstbook = null;
        }

        /// <summary>
        /// Find also searches nested controls, and this takes the first match; it throws if no
        /// control has that name.
        /// </summary>
        private ListView List => (ListView)dialog.Controls.Find("listView1", true)[0];

        /// <summary>The shown rows, each as its eight columns joined with '|'.</summary>
        private List<string> Rows() =>
            List.Items.Cast<ListViewItem>().Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToList();

        private List<string> Ids() => List.Items.Cast<ListViewItem>().Select(item => item.Text).ToList();

        private void Select(string id) => List.Items.Cast<ListViewItem>().First(item => item.Text == id).Selected = true;

        private void Check(string name) => ((RadioButton)dialog.Controls.Find(name, true)[0]).Checked = true;

        /// <summary>
        /// Clicks a button of Manage Books while a timer answers, in turn, each window that opens
        /// on top of it. Returns what each window showed: a message box's text, else its caption.
        /// A window left over once the answers run out is closed and counted, so nothing hangs.
        /// </summary>
        private List<string> Click(string name, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            Exception failure = null;
            Form answered = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The last open form is taken as the window on top. The main form, a window
                // already answered and a form not yet visible are skipped until a newer one
                // appears.
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top == dialog || top == answered || !top.Visible)
                {
                    return;
                }
                answered = top;
                // A form with a private msgbox_text field is recorded by that field's value, and
                // any other form by its caption, so the detail form appears as "Book Detail".
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                shown.Add(text == null ? top.Text : (string)text.GetValue(top));
                // shown.Count was just incremented, so the first window gets answers[0]; once the
                // answers run out, a window is simply closed.
                Action<Form> answer = shown.Count <= answers.Length ? answers[shown.Count - 1] : (form => form.Close());
                // The answer is posted to the form's message queue, so the tick returns at once,
                // and a modal window the answer opens is answered on later ticks.
                top.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(top);
                    }
                    catch (Exception ex)
                    {
                        // Only the first failure, such as an Assert inside an answer, is kept. The
                        // window is closed so PerformClick can return, and the failure is rethrown
                        // on the test's own call stack.
                        failure = failure ?? ex;
                        top.Close();
                    }
                }));
            };
            timer.Start();
            ((Button)dialog.Controls.Find(name, true)[0]).PerformClick();
            // PerformClick returns only after every modal window it opened has closed, so the
            // timer is no longer needed.
            timer.Dispose();
            if (failure != null)
            {
                throw failure;
            }
            return shown;
        }

        /// <summary>An answer that fills the named boxes (name, text, name, text ...) and presses a button.</summary>
        private static Action<Form> Press(string button, params string[] boxes) => form =>
        {
            for (int i = 0; i < boxes.Length; i += 2)
            {
                Box(form, boxes[i]).Text = boxes[i + 1];
            }
            // Ampersands are removed so that a caption with an access-key marker, such as "&Yes",
            // still matches "Yes".
            form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        };

        private static TextBox Box(Form form, string name) => (TextBox)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Book 2's row, where the fourth column holds the holder, member 5.
        /// </summary>
        private const string Dune = "2|Dune|Herbert|5|Chilton|Fiction|Novel|2021-03-01";

        [Theory]
        [InlineData("books_viewall", "1,2,3")]
        [InlineData("books_viewissued", "2")]
        [InlineData("books_viewnonissued", "1,3")]
        public void ViewButtonsShowTheirBooksInListOrder(string button, string ids)
        {
            // Emptied first, so the IDs checked come from the button and not from the list shown
            // at start.
            List.Items.Clear();
            Click(button);
            Assert.Equal(ids, string.Join(",", Ids()));
        }

        [Fact]
        public void TheProgramOpensWithAllBooks()
        {
            Assert.Equal(new[] { "1|C Primer|Kernighan|0|Prentice|Computing|Programming|2020-01-05", Dune, "3|Dune Messiah|Herbert|0|Putnam|Fiction|Novel|2021-03-02" }, Rows());
        }

        [Theory]
        [InlineData("books_searchtitle", true, "Dune", "2")]
        [InlineData("books_searchtitle", false, "Dune", "2,3")]
        [InlineData("books_searchid", true, "3", "3")]
        [InlineData("books_searchauthor", false, "erber", "2,3")]
        [InlineData("books_searchpublisher", true, "Putnam", "3")]
        [InlineData("books_searchcategory", false, "Prog", "1")]
        [InlineData("books_searchany", true, "Chilton", "2")]
        [InlineData("books_searchany", false, "e", "1,2,3")]
        public void StartSearchShowsTheMatchingBooks(string searchBy, bool exact, string keyword, string ids)
        {
            // In the rows above, a contain search on Author finds "erber" inside Herbert for books
            // 2 and 3, Any with "e" matches all three books, and an exact Title search for "Dune"
            // finds only book 2.
            Check(searchBy);
            Check(exact ? "book_exactsearch" : "book_searchcontain");
            dialog.Controls.Find("book_search", true)[0].Text = keyword;
            // No window opens when something matches.
            Assert.Empty(Click("books_searchbook"));
            Assert.Equal(ids, string.Join(",", Ids()));
        }

        [Fact]
        public void SearchWithNoMatchShowsNotFoundAndAnEmptyList()
        {
            // Any does not look at the subject.
            Check("books_searchany");
            dialog.Controls.Find("book_search", true)[0].Text = "Fiction";
            Assert.Equal(new[] { NotFound }, Click("books_searchbook", Press("OK")));
            // The list is emptied rather than left showing the earlier rows.
            Assert.Empty(Ids());
        }

        [Fact]
        public void EmptyKeywordIsRefusedAndTheListStays()
        {
            // The search box starts empty, so this click searches with no keyword.
            Assert.Equal(new[] { "Please enter a keyword to search." }, Click("books_searchbook", Press("OK")));
            Assert.Equal(3, Ids().Count);
        }

        [Fact]
        public void AddBookAddsTheNextIdAtTheEnd()
        {
            string id = null, holder = null;
            Click("books_addbook", form =>
            {
                // Text and ReadOnly are joined, so "4True" means the predicted ID 4 is shown and
                // locked.
                id = Box(form, "book_id").Text + Box(form, "book_id").ReadOnly;
                holder = Box(form, "book_holder").Text + Box(form, "book_holder").ReadOnly;
                Press("OK", "book_title", "Emma", "book_writer", "Austen", "book_publisher", "Murray", "book_subject", "Fiction", "book_catagory", "Novel", "book_purchasedate", "2022-07-01")(form);
            });
            Assert.Equal("4True", id);
            Assert.Equal("0True", holder);
            Assert.Equal("4|Emma|Austen|0|Murray|Fiction|Novel|2022-07-01", Rows().Last());
        }

        [Fact]
        public void ViewDetailShowsTheSelectedBookReadOnly()
        {
            Select("2");
            string seen = null;
            Click("books_viewdetail", form =>
            {
                seen = string.Join("|", new[] { "book_id", "book_title", "book_writer", "book_holder", "book_publisher", "book_subject", "book_catagory", "book_purchasedate" }.Select(name => Box(form, name).Text));
                // Press can still set Text on read-only boxes, because ReadOnly only stops typing;
                // the title check below shows that OK saves nothing in this mode.
                Assert.True(form.Controls.OfType<TextBox>().All(box => box.ReadOnly));
                Press("OK", "book_title", "Changed")(form);
            });
            Assert.Equal(Dune, seen);
            Assert.Equal("Dune", book.findbook(2).gettitle());
        }

        [Fact]
        public void EditDetailSavesOnOkOnlyAndTheSearchFindsIt()
        {
            Select("1");
            Click("books_editdetail", Press("Cancel", "book_title", "Lost"));
            Assert.Equal("C Primer", book.findbook(1).gettitle());
            Select("1");
            Click("books_editdetail", form =>
            {
                // Edit opens only the details, while ID and Issued To stay locked.
                Assert.True(Box(form, "book_id").ReadOnly && Box(form, "book_holder").ReadOnly);
                Press("OK", "book_title", "C Programming", "book_purchasedate", "March 2020")(form);
            });
            Assert.Equal("1|C Programming|Kernighan|0|Prentice|Computing|Programming|March 2020", Rows()[0]);
            dialog.Controls.Find("book_search", true)[0].Text = "C Programming";
            // No search mode is set here, so the form's initial radio choices are used.
            Click("books_searchbook");
            Assert.Equal(new[] { "1" }, Ids());
        }

        [Theory]
        [InlineData("1", "C Primer", "2,3")]
        [InlineData("2", "\"Dune\"", "1,3")]
        public void DeleteBookUnlinksTheSelectedBookAfterYes(string id, string title, string left)
        {
            Select(id);
            Click("books_deletebook", Press("No"));
            Assert.Equal(3, Ids().Count);
            Select(id);
            // The confirmation must name the selected book. For book 2 the quotes expect a quoted
            // title, which a message naming "Dune Messiah" would not satisfy.
            Assert.Contains(title, Click("books_deletebook", Press("Yes")).Single());
            Assert.Equal(left, string.Join(",", Ids()));
        }

        [Fact]
        public void IssueReturnIssuesToTheMemberAndReturnsAfterYes()
        {
            Select("3");
            // Book 3 is not issued, so the test expects Book Detail with Issued To open; 7 becomes
            // its holder.
            Click("books_issuereturn", Press("OK", "book_holder", "7"));
            Click("books_viewissued");
            Assert.Equal("3|Dune Messiah|Herbert|7|Putnam|Fiction|Novel|2021-03-02", Rows().Last());
            Select("3");
            // For an issued book, the test expects the same button to ask a Yes/No question naming
            // the holder. Yes makes the book not issued again, so book 3 shows up in the
            // non-issued view.
            Assert.Contains("member 7", Click("books_issuereturn", Press("Yes")).Single());
            Click("books_viewnonissued");
            Assert.Equal("1,3", string.Join(",", Ids()));
        }

        [Theory]
        [InlineData("abc")]
        [InlineData("0")]
        public void IssueRefusesAMemberIdThatIsNotAWholeNumberAboveZero(string member)
        {
            Select("1");
            // The three answers follow the windows in turn. OK on Book Detail with a bad ID opens
            // the error box, and OK closes it. Book Detail is then on top again and is not the
            // last window answered, so it is recorded a second time and cancelled.
            List<string> shown = Click("books_issuereturn", Press("OK", "book_holder", member), Press("OK"), Press("Cancel"));
            Assert.Equal(new[] { "Book Detail", "Please enter the member ID as a whole number above 0.", "Book Detail" }, shown);
            Assert.Equal(0, book.findbook(1).getholder());
        }

        [Theory]
        [InlineData("books_viewdetail")]
        [InlineData("books_editdetail")]
        [InlineData("books_deletebook")]
        [InlineData("books_issuereturn")]
        public void ButtonsOnABookAskForASelectionFirst(string button)
        {
            // The form starts with no row selected.
            Assert.Equal(new[] { SelectFirst }, Click(button, Press("OK")));
            Assert.Equal(3, Ids().Count);
        }
    }
}
