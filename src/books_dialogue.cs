/*
 * Shows and manages the book list in a fixed-size Windows Forms dialog. It walks the shared linked
 * list that starts at book.Firstbook and follows Nextbook, turning each book into a grid row of
 * ID, title, writer, holder, publisher, subject, category and purchase date. The constructor
 * builds the controls and fills the grid with every book, and the view buttons refill it through
 * ViewBooks with a filter on the holder, where 0 marks a book that is not issued. The search
 * button picks one of six fields and either a substring test (search) or whole-string equality
 * (searchE), both of which rebuild the grid from scratch. Add, view, edit, delete and issue or
 * return act on the selected row, which is found again in the list by the ID in its first column,
 * and each of them that opens or changes a book ends by refilling the grid with all books.
 */
namespace LibraryProjectIIwithGuis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class books_dialog : System.Windows.Forms.Form
    {

        
        /// <summary>
        /// Creates and lays out every control: a details-mode grid with eight columns above a
        /// search box and nine action buttons. Layout is suspended on the form and its three group
        /// boxes while properties are set and resumed at the end, so layout does not run after each
        /// change. The Click handlers are wired here, and the form takes Start Search as its
        /// AcceptButton and Back as its CancelButton, so Enter clicks Start Search and Escape
        /// clicks Back.
        /// </summary>
        private void  InitializeComponent()
        {
            this.books_back = new System.Windows.Forms.Button();
            this.books_viewall = new System.Windows.Forms.Button();
            this.books_editdetail = new System.Windows.Forms.Button();
            this.books_viewnonissued = new System.Windows.Forms.Button();
            this.books_deletebook = new System.Windows.Forms.Button();
            this.books_viewdetail = new System.Windows.Forms.Button();
            this.books_viewissued = new System.Windows.Forms.Button();
            this.books_issuereturn = new System.Windows.Forms.Button();
            this.books_addbook = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.books_clearsearch = new System.Windows.Forms.Button();
            this.books_searchbook = new System.Windows.Forms.Button();
            this.book_search = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.book_exactsearch = new System.Windows.Forms.RadioButton();
            this.book_searchcontain = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.books_searchany = new System.Windows.Forms.RadioButton();
            this.books_searchcategory = new System.Windows.Forms.RadioButton();
            this.books_searchpublisher = new System.Windows.Forms.RadioButton();
            this.books_searchauthor = new System.Windows.Forms.RadioButton();
            this.books_searchtitle = new System.Windows.Forms.RadioButton();
            this.books_searchid = new System.Windows.Forms.RadioButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.ID_column = new System.Windows.Forms.ColumnHeader();
            this.title_column = new System.Windows.Forms.ColumnHeader();
            this.writer_column = new System.Windows.Forms.ColumnHeader();
            this.holder_column = new System.Windows.Forms.ColumnHeader();
            this.publisher_column = new System.Windows.Forms.ColumnHeader();
            this.subject_column = new System.Windows.Forms.ColumnHeader();
            this.catagory_column = new System.Windows.Forms.ColumnHeader();
            this.purchaseDate_column = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // books_back
            // 
            this.books_back.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.books_back.Location = new System.Drawing.Point(735, 398);
            this.books_back.Name = "books_back";
            this.books_back.Size = new System.Drawing.Size(90, 23);
            this.books_back.TabIndex = 8;
            this.books_back.Text = "Back";
            this.books_back.UseVisualStyleBackColor = true;
            this.books_back.Click += new System.EventHandler(this.books_back_Click);
            // 
            // books_viewall
            // 
            this.books_viewall.Location = new System.Drawing.Point(735, 369);
            this.books_viewall.Name = "books_viewall";
            this.books_viewall.Size = new System.Drawing.Size(90, 23);
            this.books_viewall.TabIndex = 5;
            this.books_viewall.Text = "Veiw All Books";
            this.books_viewall.UseVisualStyleBackColor = true;
            this.books_viewall.Click += new System.EventHandler(this.books_viewall_Click);
            // 
            // books_editdetail
            // 
            this.books_editdetail.Location = new System.Drawing.Point(735, 340);
            this.books_editdetail.Name = "books_editdetail";
            this.books_editdetail.Size = new System.Drawing.Size(90, 23);
            this.books_editdetail.TabIndex = 2;
            this.books_editdetail.Text = "Edit Detail";
            this.books_editdetail.UseVisualStyleBackColor = true;
            this.books_editdetail.Click += new System.EventHandler(this.books_editdetail_Click);
            // 
            // books_viewnonissued
            // 
            this.books_viewnonissued.Location = new System.Drawing.Point(634, 398);
            this.books_viewnonissued.Name = "books_viewnonissued";
            this.books_viewnonissued.Size = new System.Drawing.Size(95, 23);
            this.books_viewnonissued.TabIndex = 7;
            this.books_viewnonissued.Text = "View Non issued";
            this.books_viewnonissued.UseVisualStyleBackColor = true;
            this.books_viewnonissued.Click += new System.EventHandler(this.books_viewnonissued_Click);
            // 
            // books_deletebook
            // 
            this.books_deletebook.Location = new System.Drawing.Point(633, 369);
            this.books_deletebook.Name = "books_deletebook";
            this.books_deletebook.Size = new System.Drawing.Size(96, 23);
            this.books_deletebook.TabIndex = 4;
            this.books_deletebook.Text = "Delete Book";
            this.books_deletebook.UseVisualStyleBackColor = true;
            this.books_deletebook.Click += new System.EventHandler(this.books_deletebook_Click);
            // 
            // books_viewdetail
            // 
            this.books_viewdetail.Location = new System.Drawing.Point(633, 340);
            this.books_viewdetail.Name = "books_viewdetail";
            this.books_viewdetail.Size = new System.Drawing.Size(96, 23);
            this.books_viewdetail.TabIndex = 1;
            this.books_viewdetail.Text = "View Detail";
            this.books_viewdetail.UseVisualStyleBackColor = true;
            this.books_viewdetail.Click += new System.EventHandler(this.books_viewdetail_Click);
            // 
            // books_viewissued
            // 
            this.books_viewissued.Location = new System.Drawing.Point(518, 398);
            this.books_viewissued.Name = "books_viewissued";
            this.books_viewissued.Size = new System.Drawing.Size(110, 23);
            this.books_viewissued.TabIndex = 6;
            this.books_viewissued.Text = "View Issued Only";
            this.books_viewissued.UseVisualStyleBackColor = true;
            this.books_viewissued.Click += new System.EventHandler(this.books_viewissued_Click);
            // 
            // books_issuereturn
            // 
            this.books_issuereturn.Location = new System.Drawing.Point(517, 369);
            this.books_issuereturn.Name = "books_issuereturn";
            this.books_issuereturn.Size = new System.Drawing.Size(110, 23);
            this.books_issuereturn.TabIndex = 3;
            this.books_issuereturn.Text = "Issue/Return Book";
            this.books_issuereturn.UseVisualStyleBackColor = true;
            this.books_issuereturn.Click += new System.EventHandler(this.books_issuereturn_Click);
            // 
            // books_addbook
            // 
            this.books_addbook.Location = new System.Drawing.Point(517, 340);
            this.books_addbook.Name = "books_addbook";
            this.books_addbook.Size = new System.Drawing.Size(110, 23);
            this.books_addbook.TabIndex = 0;
            this.books_addbook.Text = "Add Book";
            this.books_addbook.UseVisualStyleBackColor = true;
            this.books_addbook.Click += new System.EventHandler(this.books_addbook_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.books_clearsearch);
            this.groupBox1.Controls.Add(this.books_searchbook);
            this.groupBox1.Controls.Add(this.book_search);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.groupBox1.Location = new System.Drawing.Point(12, 312);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(499, 119);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Box";
            // 
            // books_clearsearch
            // 
            this.books_clearsearch.Location = new System.Drawing.Point(414, 68);
            this.books_clearsearch.Name = "books_clearsearch";
            this.books_clearsearch.Size = new System.Drawing.Size(75, 23);
            this.books_clearsearch.TabIndex = 6;
            this.books_clearsearch.Text = "Clear";
            this.books_clearsearch.UseVisualStyleBackColor = true;
            this.books_clearsearch.Click += new System.EventHandler(this.books_clearsearch_Click);
            // 
            // books_searchbook
            // 
            this.books_searchbook.Location = new System.Drawing.Point(333, 68);
            this.books_searchbook.Name = "books_searchbook";
            this.books_searchbook.Size = new System.Drawing.Size(75, 23);
            this.books_searchbook.TabIndex = 5;
            this.books_searchbook.Text = "Start Search";
            this.books_searchbook.UseVisualStyleBackColor = true;
            this.books_searchbook.Click += new System.EventHandler(this.books_searchbook_Click);
            // 
            // book_search
            // 
            this.book_search.Location = new System.Drawing.Point(329, 39);
            this.book_search.Name = "book_search";
            this.book_search.Size = new System.Drawing.Size(160, 20);
            this.book_search.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(328, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Search String";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.book_exactsearch);
            this.groupBox3.Controls.Add(this.book_searchcontain);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(197, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(125, 89);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Search Method";
            // 
            // book_exactsearch
            // 
            this.book_exactsearch.AutoSize = true;
            this.book_exactsearch.Checked = true;
            this.book_exactsearch.Location = new System.Drawing.Point(6, 22);
            this.book_exactsearch.Name = "book_exactsearch";
            this.book_exactsearch.Size = new System.Drawing.Size(85, 17);
            this.book_exactsearch.TabIndex = 3;
            this.book_exactsearch.TabStop = true;
            this.book_exactsearch.Text = "Exact Match";
            this.book_exactsearch.UseVisualStyleBackColor = true;
            // 
            // book_searchcontain
            // 
            this.book_searchcontain.AutoSize = true;
            this.book_searchcontain.Location = new System.Drawing.Point(6, 45);
            this.book_searchcontain.Name = "book_searchcontain";
            this.book_searchcontain.Size = new System.Drawing.Size(61, 17);
            this.book_searchcontain.TabIndex = 0;
            this.book_searchcontain.Text = "Contain";
            this.book_searchcontain.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.books_searchany);
            this.groupBox2.Controls.Add(this.books_searchcategory);
            this.groupBox2.Controls.Add(this.books_searchpublisher);
            this.groupBox2.Controls.Add(this.books_searchauthor);
            this.groupBox2.Controls.Add(this.books_searchtitle);
            this.groupBox2.Controls.Add(this.books_searchid);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(10, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(181, 89);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search By";
            // 
            // books_searchany
            // 
            this.books_searchany.AutoSize = true;
            this.books_searchany.Location = new System.Drawing.Point(104, 65);
            this.books_searchany.Name = "books_searchany";
            this.books_searchany.Size = new System.Drawing.Size(43, 17);
            this.books_searchany.TabIndex = 5;
            this.books_searchany.Text = "Any";
            this.books_searchany.UseVisualStyleBackColor = true;
            // 
            // books_searchcategory
            // 
            this.books_searchcategory.AutoSize = true;
            this.books_searchcategory.Location = new System.Drawing.Point(104, 42);
            this.books_searchcategory.Name = "books_searchcategory";
            this.books_searchcategory.Size = new System.Drawing.Size(67, 17);
            this.books_searchcategory.TabIndex = 4;
            this.books_searchcategory.Text = "Category";
            this.books_searchcategory.UseVisualStyleBackColor = true;
            // 
            // books_searchpublisher
            // 
            this.books_searchpublisher.AutoSize = true;
            this.books_searchpublisher.Location = new System.Drawing.Point(104, 19);
            this.books_searchpublisher.Name = "books_searchpublisher";
            this.books_searchpublisher.Size = new System.Drawing.Size(73, 17);
            this.books_searchpublisher.TabIndex = 3;
            this.books_searchpublisher.Text = "Publishers";
            this.books_searchpublisher.UseVisualStyleBackColor = true;
            // 
            // books_searchauthor
            // 
            this.books_searchauthor.AutoSize = true;
            this.books_searchauthor.Location = new System.Drawing.Point(6, 65);
            this.books_searchauthor.Name = "books_searchauthor";
            this.books_searchauthor.Size = new System.Drawing.Size(92, 17);
            this.books_searchauthor.TabIndex = 2;
            this.books_searchauthor.Text = "Authors Name";
            this.books_searchauthor.UseVisualStyleBackColor = true;
            // 
            // books_searchtitle
            // 
            this.books_searchtitle.AutoSize = true;
            this.books_searchtitle.Checked = true;
            this.books_searchtitle.Location = new System.Drawing.Point(6, 19);
            this.books_searchtitle.Name = "books_searchtitle";
            this.books_searchtitle.Size = new System.Drawing.Size(45, 17);
            this.books_searchtitle.TabIndex = 2;
            this.books_searchtitle.TabStop = true;
            this.books_searchtitle.Text = "Title";
            this.books_searchtitle.UseVisualStyleBackColor = true;
            // 
            // books_searchid
            // 
            this.books_searchid.AutoSize = true;
            this.books_searchid.Location = new System.Drawing.Point(6, 42);
            this.books_searchid.Name = "books_searchid";
            this.books_searchid.Size = new System.Drawing.Size(36, 17);
            this.books_searchid.TabIndex = 0;
            this.books_searchid.Text = "ID";
            this.books_searchid.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ID_column,
            this.title_column,
            this.writer_column,
            this.holder_column,
            this.publisher_column,
            this.subject_column,
            this.catagory_column,
            this.purchaseDate_column});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.Size = new System.Drawing.Size(817, 294);
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // ID_column
            // 
            this.ID_column.Text = "ID";
            this.ID_column.Width = 40;
            // 
            // title_column
            // 
            this.title_column.Text = "Title";
            this.title_column.Width = 123;
            // 
            // writer_column
            // 
            this.writer_column.Text = "Writer";
            this.writer_column.Width = 115;
            // 
            // holder_column
            // 
            this.holder_column.Text = "Issued To";
            this.holder_column.Width = 77;
            // 
            // publisher_column
            // 
            this.publisher_column.Text = "Publisher";
            this.publisher_column.Width = 95;
            // 
            // subject_column
            // 
            this.subject_column.Text = "Subject";
            this.subject_column.Width = 80;
            // 
            // catagory_column
            // 
            this.catagory_column.Text = "Catagory";
            this.catagory_column.Width = 78;
            // 
            // purchaseDate_column
            // 
            this.purchaseDate_column.Text = "Purchase Date";
            this.purchaseDate_column.Width = 103;
            // 
            // books_dialog
            // 
            this.AcceptButton = this.books_searchbook;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.books_back;
            this.ClientSize = new System.Drawing.Size(841, 444);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.books_back);
            this.Controls.Add(this.books_viewall);
            this.Controls.Add(this.books_editdetail);
            this.Controls.Add(this.books_viewnonissued);
            this.Controls.Add(this.books_deletebook);
            this.Controls.Add(this.books_viewdetail);
            this.Controls.Add(this.books_viewissued);
            this.Controls.Add(this.books_issuereturn);
            this.Controls.Add(this.books_addbook);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "books_dialog";
            this.Text = "Manage Books";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Grid columns, in the same order in which ViewBooks, search and searchE add a row's text
        /// and sub-items. The ID column comes first because SelectedBook reads a book's ID from the
        /// row's own Text.
        /// </summary>
        private ColumnHeader ID_column;
        
        private ColumnHeader title_column;
        
        private ColumnHeader writer_column;
        
        /// <summary>
        /// Shows the holder number of a book; 0 here means the book is not issued, the value that
        /// ViewOnlyNonIssued and books_issuereturn_Click test for.
        /// </summary>
        private ColumnHeader holder_column;
        
        private ColumnHeader publisher_column;
        
        private ColumnHeader subject_column;
        
        private ColumnHeader catagory_column;
        
        private ColumnHeader purchaseDate_column;
        
        /// <summary>
        /// Closes the dialog and also serves as the form's CancelButton, carrying
        /// DialogResult.Cancel.
        /// </summary>
        private Button books_back;
        
        private Button books_viewall;
        
        private Button books_editdetail;
        
        private Button books_viewnonissued;
        
        private Button books_deletebook;
        
        private Button books_viewdetail;
        
        private Button books_viewissued;
        
        private Button books_issuereturn;
        
        private Button books_addbook;
        
        private GroupBox groupBox1;
        
        private Button books_clearsearch;
        
        private Button books_searchbook;
        
        /// <summary>
        /// Holds the search keyword. Both search methods read its Text again at each comparison,
        /// and Clear only empties it without refilling the grid.
        /// </summary>
        private TextBox book_search;
        
        private Label label1;
        
        private GroupBox groupBox3;
        
        /// <summary>
        /// Checked at start, so searches use whole-string equality until Contain is picked; the two
        /// buttons share groupBox3 and so exclude each other.
        /// </summary>
        private RadioButton book_exactsearch;
        
        private RadioButton book_searchcontain;
        
        private GroupBox groupBox2;
        
        /// <summary>
        /// The six Search By buttons share groupBox2, so only one is checked at a time, and Title
        /// is checked at start. books_searchbook_Click maps them in the order Title, ID, Authors
        /// Name, Publishers, Category, Any to the selections 1 to 6.
        /// </summary>
        private RadioButton books_searchany;
        
        private RadioButton books_searchcategory;
        
        private RadioButton books_searchpublisher;
        
        private RadioButton books_searchauthor;
        
        private RadioButton books_searchtitle;
        
        private RadioButton books_searchid;
        
        /// <summary>
        /// Full-row grid with MultiSelect off, so at most one row is selected and SelectedBook only
        /// needs SelectedItems[0].
        /// </summary>
        private ListView listView1;
        
        /// <summary>
        /// Disposed by DisposeComponents; while it is null there is nothing to release.
        /// </summary>
        private IContainer components;
        
        /// <summary>
        /// Builds the controls and fills the grid with every book before the form can be shown.
        /// </summary>
        public books_dialog()
        {
            // completed becomes true only after both steps finish. If either throws, the finally
            // block releases what was already built through base.Dispose(true) and the exception
            // still leaves the constructor, so no caller receives a half-made form.
            bool completed = false;
            try
            {
                this.InitializeComponent();
                // ViewAll writes into listView1, so it must come after InitializeComponent, which
                // creates the grid.
                this.ViewAll();
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Disposes the designer container when one exists. It is called from Dispose when
        /// disposing is true, not on the constructor's failure path, which calls base.Dispose
        /// directly.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        
        /// <summary>
        ///method to find the lenght of linked book list.
        /// </summary>
        private int getBooksLength()
        {
            book temp_book = null;
            // Walks from book.Firstbook along Nextbook until null, adding one per node, so an
            // empty list gives 0. search and searchE size their row arrays and bound their loops
            // with this count; for three books their loops run exactly three times.
            int number_of_books = 0;
            temp_book = book.Firstbook;
            while (temp_book != null)
            {
                number_of_books = (number_of_books + 1);
                temp_book = temp_book.Nextbook;
            }
            return number_of_books;
        }
        
        /// <summary>
        ///method to show every book.
        /// </summary>
        private void ViewAll()
        {
            // A predicate that accepts every book, so each node in list order becomes a row.
            this.ViewBooks(temp_book => true);
        }
        
        /// <summary>
        ///method to show the books that are issued to a member.
        /// </summary>
        private void ViewOnlyIssued()
        {
            // A holder other than 0 counts as issued, and the Issued To column then shows that
            // number.
            this.ViewBooks(temp_book => temp_book.getholder() != 0);
        }
        
        /// <summary>
        ///method to show the books that are not issued.
        /// </summary>
        private void ViewOnlyNonIssued()
        {
            // Holder 0 counts as not issued, the same value books_issuereturn_Click writes when a
            // book is returned.
            this.ViewBooks(temp_book => temp_book.getholder() == 0);
        }
        
        /// <summary>
        /// Refills the list with one row per book that shown accepts, in list order.
        /// </summary>
        private void ViewBooks(Predicate<book> shown)
        {
            // Clearing first makes each view replace the previous rows instead of appending to
            // them, whatever search or view came before.
            this.listView1.Items.Clear();
            for (book temp_book = book.Firstbook; temp_book != null; temp_book = temp_book.Nextbook)
            {
                if (shown(temp_book))
                {
                    // The row's own Text is the ID, and the sub-items follow in column order:
                    // title, writer, holder, publisher, subject, category, purchase date. Changing
                    // this order would put text under the wrong headers and, for the ID, would
                    // change what SelectedBook looks up.
                    ListViewItem book_item = new ListViewItem(temp_book.getid().ToString());
                    book_item.SubItems.Add(temp_book.gettitle());
                    book_item.SubItems.Add(temp_book.getwriter());
                    book_item.SubItems.Add(temp_book.getholder().ToString());
                    book_item.SubItems.Add(temp_book.getpublisher());
                    book_item.SubItems.Add(temp_book.getsubject());
                    book_item.SubItems.Add(temp_book.getcatagory());
                    book_item.SubItems.Add(temp_book.getpurchasedate());
                    this.listView1.Items.Add(book_item);
                }
            }
        }
        
        /// <summary>
        /// The book of the selected row, found by the ID in its first column. With no row
        /// selected it asks to select a book first and returns null.
        /// </summary>
        private book SelectedBook()
        {
            // The message only informs the user; every caller checks for null and then does
            // nothing further.
            if (this.listView1.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select a book first.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return null;
            }
            // The ID is parsed back from the first column's text and looked up with book.findbook,
            // so the result is the list's own book object rather than anything kept in the row.
            return book.findbook(int.Parse(this.listView1.SelectedItems[0].Text));
        }
        
        /// <summary>
        /// Opens the book detail dialog (see book_detail_dialog) and then shows all books again.
        /// </summary>
        private void ShowDetail(book shown_book, bool details_editable, bool holder_editable)
        {
            // ShowDialog blocks until the detail dialog closes, and the using block disposes it
            // afterwards. The callers pass null with (true, false) to add, (false, false) to view,
            // (true, false) to edit and (false, true) to issue, and the flags go to the dialog
            // unchanged.
            using (book_detail_dialog detail = new book_detail_dialog(shown_book, details_editable, holder_editable))
            {
                detail.ShowDialog(this);
            }
            // The grid is refilled with all books whatever the dialog's result, so an earlier
            // search or filter is replaced by the full list after any add, view, edit or issue.
            this.ViewAll();
        }
        
        /// <summary>
        ///method for book search
        /// </summary>
        /// <param name="selection">calling method
        ///</param>
        private void search(int selection)
        {
            book temp_book = null;
            int length;
            ListViewItem[] book_item = null;
            this.listView1.Items.Clear();
            int bookIndexer;
            // bookLength fixes both the size of book_item and the number of loop passes. length is
            // the position of temp_book in the list, so a matching book's row goes into the slot
            // of its own list index and slots of books that do not match stay null.
            int bookLength = this.getBooksLength();
            book_item = new ListViewItem[bookLength];
            length = 0;
            // bookIndexer serves as a found flag: it starts at 0, becomes 1 on the first match,
            // and while it stays 0 the not-found message is shown at the end.
            bookIndexer = 0;
            int bookId;
            int tempid;
            int tempholder;
            // selection runs from 1 to 6 as passed by books_searchbook_Click, so subtracting 1
            // maps Title to case 0, ID to 1, Authors Name to 2, Publishers to 3, Category to 4 and
            // Any to 5.
            switch (selection - 1)
            {
                case 0:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        // string.Contains is an ordinal, case-sensitive substring test, so the
                        // keyword "war" matches a title "Forewarned" but not "War and Peace".
                        if (temp_book.gettitle().Contains(book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 1:
                    temp_book = book.Firstbook;
                    int currentId;
                    while ((length < bookLength))
                    {
                        currentId = temp_book.getid();
                        // The ID is compared as text, so the keyword 1 matches IDs 1, 10 and 21,
                        // while 01 matches none of them because int.ToString writes no leading
                        // zeros.
                        if (currentId.ToString().Contains(book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 2:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        // Tests the writer, the value shown in the Writer column, with the same
                        // case-sensitive substring rule.
                        if (temp_book.getwriter().Contains(book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 3:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        if (temp_book.getpublisher().Contains(book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 4:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        // Category is read through getcatagory, the value shown in the Catagory
                        // column.
                        if (temp_book.getcatagory().Contains(book_search.Text))
                        {
                            int categoryBookId;
                            categoryBookId = temp_book.getid();
                            book_item[length] = new ListViewItem(categoryBookId.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 5:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        bookId = temp_book.getid();
                        // Any accepts a book when the keyword is a substring of its ID text,
                        // title, writer, publisher or category. The subject is not tested, so a
                        // word that appears only in the Subject column gives no match. The ||
                        // chain stops at the first field that matches.
                        if ((bookId.ToString().Contains(book_search.Text) || (temp_book.gettitle().Contains(book_search.Text) || (temp_book.getwriter().Contains(book_search.Text) || (temp_book.getpublisher().Contains(book_search.Text) || temp_book.getcatagory().Contains(book_search.Text))))))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                // Reached only for a selection outside 1 to 6; bookIndexer is still 0 then, so the
                // not-found message follows this one.
                default:
                    System.Windows.Forms.MessageBox.Show("Some error occured during books searching.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
            }
            // Runs after every case, so a search that finds nothing leaves the grid empty and also
            // shows this message.
            if ((bookIndexer == 0))
            {
                System.Windows.Forms.MessageBox.Show("Your entered keyword is not found. Please try using some other keyword or try to use another searchby mode.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        ///method for book search for exact keywords.
        /// </summary>
        /// <param name="selection">calling method
        ///</param>
        private void searchE(int selection)
        {
            book temp_book = null;
            int length;
            ListViewItem[] book_item = null;
            this.listView1.Items.Clear();
            int bookIndexer;
            // Walks the list exactly as search does, with the same array, counters and case
            // numbering; only the tests differ, using == for whole-string equality.
            int bookLength = this.getBooksLength();
            book_item = new ListViewItem[bookLength];
            length = 0;
            bookIndexer = 0;
            int bookId;
            int tempid;
            int tempholder;
            switch (selection - 1)
            {
                case 0:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        // String == compares the whole value ordinally and case-sensitively, so
                        // "Dune" matches only a title that is exactly "Dune", not "dune" or "Dune
                        // Messiah".
                        if ((temp_book.gettitle() == book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 1:
                    temp_book = book.Firstbook;
                    int currentId;
                    while ((length < bookLength))
                    {
                        currentId = temp_book.getid();
                        // The ID text must equal the keyword in full, so 7 finds only ID 7, while
                        // 07 or " 7" find nothing.
                        if ((currentId.ToString() == book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 2:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        if ((temp_book.getwriter() == book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 3:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        if ((temp_book.getpublisher() == book_search.Text))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 4:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        if ((temp_book.getcatagory() == book_search.Text))
                        {
                            int categoryBookId;
                            categoryBookId = temp_book.getid();
                            book_item[length] = new ListViewItem(categoryBookId.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                case 5:
                    temp_book = book.Firstbook;
                    while ((length < bookLength))
                    {
                        bookId = temp_book.getid();
                        // Any in exact mode accepts a book whose ID text, title, writer, publisher
                        // or category equals the keyword in full; as in search, the subject is not
                        // tested.
                        if (((bookId.ToString() == book_search.Text) || ((temp_book.gettitle() == book_search.Text) || ((temp_book.getwriter() == book_search.Text) || ((temp_book.getpublisher() == book_search.Text) || (temp_book.getcatagory() == book_search.Text))))))
                        {
                            tempid = temp_book.getid();
                            book_item[length] = new ListViewItem(tempid.ToString());
                            book_item[length].SubItems.Add(temp_book.gettitle());
                            book_item[length].SubItems.Add(temp_book.getwriter());
                            tempholder = temp_book.getholder();
                            book_item[length].SubItems.Add(tempholder.ToString());
                            book_item[length].SubItems.Add(temp_book.getpublisher());
                            book_item[length].SubItems.Add(temp_book.getsubject());
                            book_item[length].SubItems.Add(temp_book.getcatagory());
                            book_item[length].SubItems.Add(temp_book.getpurchasedate());
                            this.listView1.Items.Add(book_item[length]);
                            bookIndexer = 1;
                        }
                        length = (length + 1);
                        temp_book = temp_book.Nextbook;
                    }
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("Some error occured during books searching.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
            }
            // As in search, a search with no result shows this message after the grid has already
            // been cleared.
            if ((bookIndexer == 0))
            {
                System.Windows.Forms.MessageBox.Show("Your entered keyword is not found. Please try using some other keyword or try to use another searchby mode.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        
        private void books_back_Click(object sender, System.EventArgs e)
        {
            // Close ends the dialog, whether it was opened modally or not.
            Close();
        }
        
        private void books_viewall_Click(object sender, System.EventArgs e)
        {
            // Each view button replaces whatever search result is shown, and the keyword in the
            // search box is left as it is.
            ViewAll();
        }
        
        private void books_viewissued_Click(object sender, System.EventArgs e)
        {
            ViewOnlyIssued();
        }
        
        private void books_viewnonissued_Click(object sender, System.EventArgs e)
        {
            ViewOnlyNonIssued();
        }
        
        private void books_addbook_Click(object sender, System.EventArgs e)
        {
            // Passing null asks the detail dialog for a new book, with details editable and the
            // holder not editable.
            this.ShowDetail(null, true, false);
        }
        
        private void books_viewdetail_Click(object sender, System.EventArgs e)
        {
            book selected = this.SelectedBook();
            if (selected != null)
            {
                // View opens the dialog with nothing editable; the grid is still refilled with all
                // books when it closes.
                this.ShowDetail(selected, false, false);
            }
        }
        
        private void books_editdetail_Click(object sender, System.EventArgs e)
        {
            book selected = this.SelectedBook();
            if (selected != null)
            {
                // Edit allows the details but not the holder; issuing goes through
                // books_issuereturn_Click instead.
                this.ShowDetail(selected, true, false);
            }
        }
        
        private void books_deletebook_Click(object sender, System.EventArgs e)
        {
            book selected = this.SelectedBook();
            // && short-circuits, so no confirmation is asked when SelectedBook has already
            // reported that nothing is selected, and only Yes leads to removal.
            if (selected != null && System.Windows.Forms.MessageBox.Show("Do you want to delete the book \"" + selected.gettitle() + "\"?", "Delete Book", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // removebook receives the list's own object from SelectedBook. The grid is
                // refilled afterwards because its rows hold only text and would otherwise still
                // show the removed book.
                book.removebook(selected);
                this.ViewAll();
            }
        }
        
        /// <summary>
        /// Returns an issued book after a Yes, and opens a book that is not issued with only
        /// Issued To to fill in.
        /// </summary>
        private void books_issuereturn_Click(object sender, System.EventArgs e)
        {
            book selected = this.SelectedBook();
            if (selected == null)
            {
                return;
            }
            // Holder 0 marks a book not issued, so it opens with only the holder editable for
            // issuing; any other holder leads to the return confirmation instead.
            if (selected.getholder() == 0)
            {
                this.ShowDetail(selected, false, true);
            }
            else if (System.Windows.Forms.MessageBox.Show("The book \"" + selected.gettitle() + "\" is issued to member " + selected.getholder() + ". Do you want to return it?", "Return Book", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Setting the holder to 0 is what marks the book returned, and the refill then
                // shows 0 in its Issued To column.
                selected.setholder(0);
                this.ViewAll();
            }
        }
        
        private void books_clearsearch_Click(object sender, System.EventArgs e)
        {
            // Only the keyword is emptied; the grid keeps its current rows until a view button or
            // a new search refills it.
            book_search.Text = "";
        }
        
        private void books_searchbook_Click(object sender, System.EventArgs e)
        {
            // An empty keyword is refused before any search, since Contains with an empty string
            // is true for every book and would list them all.
            if (string.IsNullOrEmpty(book_search.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a keyword to search.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else if (books_searchtitle.Checked)
            {
                // Within each field, Exact Match calls searchE and Contain calls search with the
                // same number; the first checked Search By button in this chain decides the
                // number.
                if (book_exactsearch.Checked)
                {
                    searchE(1);
                }
                else
                {
                    search(1);
                }
            }
            else if (books_searchid.Checked)
            {
                if (book_exactsearch.Checked)
                {
                    searchE(2);
                }
                else
                {
                    search(2);
                }
            }
            else if (books_searchauthor.Checked)
            {
                if (book_exactsearch.Checked)
                {
                    searchE(3);
                }
                else
                {
                    // For example, Authors Name with Contain calls search(3), which runs case 2
                    // and tests getwriter with Contains.
                    search(3);
                }
            }
            else if (books_searchpublisher.Checked)
            {
                if (book_exactsearch.Checked)
                {
                    searchE(4);
                }
                else
                {
                    search(4);
                }
            }
            else if (books_searchcategory.Checked)
            {
                if (book_exactsearch.Checked)
                {
                    searchE(5);
                }
                else
                {
                    search(5);
                }
            }
            else if (books_searchany.Checked)
            {
                if (book_exactsearch.Checked)
                {
                    // Any with Exact Match calls searchE(6), which runs case 5 and compares five
                    // fields for equality.
                    searchE(6);
                }
                else
                {
                    search(6);
                }
            }
        }

        protected override void Dispose(bool disposing)

        {
            // With disposing true, the container is released first, and the finally block makes
            // sure the base form still releases its controls and handle even if that throws.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false only the base class runs, and the container is not touched.
                base.Dispose(false);
            }
        }
    }
}
