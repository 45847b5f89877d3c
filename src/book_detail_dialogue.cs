/*
 * Shows one book in a modal form, filled either from a book object or, for a new book, with the ID
 * book.nextid() predicts. The constructor's two flags decide which boxes are read-only.
 * detail_ok_Click reads those same ReadOnly flags back to pick one action: set the holder, add a
 * new book to the list, or overwrite the details. Setting DialogResult to OK closes the form,
 * while Cancel and Esc close it with DialogResult.Cancel and write nothing.
 */
namespace LibraryProjectIIwithGuis
{
    using System.Windows.Forms;
    
    /// <summary>
    /// Shows one book's fields. Manage Books opens it for Add Book, View Detail, Edit Detail and
    /// Issue Book; the boxes that the button may change are the only ones that are not read-only,
    /// and OK saves them. Cancel changes nothing.
    /// </summary>
    public partial class book_detail_dialog : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Lays the eight labelled boxes out in a column 26 pixels apart, and ID is made read-only
        /// here; the constructor never unlocks it. OK is the AcceptButton, so Enter runs
        /// detail_ok_Click, while Cancel carries DialogResult.Cancel and is the CancelButton, so it
        /// closes the form without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.book_id = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.book_title = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.book_writer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.book_holder = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.book_publisher = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.book_subject = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.book_catagory = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.book_purchasedate = new System.Windows.Forms.TextBox();
            this.detail_ok = new System.Windows.Forms.Button();
            this.detail_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "ID";
            // 
            // book_id
            // 
            this.book_id.Location = new System.Drawing.Point(100, 15);
            this.book_id.Name = "book_id";
            this.book_id.ReadOnly = true;
            this.book_id.Size = new System.Drawing.Size(200, 20);
            this.book_id.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Title";
            // 
            // book_title
            // 
            this.book_title.Location = new System.Drawing.Point(100, 41);
            this.book_title.Name = "book_title";
            this.book_title.Size = new System.Drawing.Size(200, 20);
            this.book_title.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Writer";
            // 
            // book_writer
            // 
            this.book_writer.Location = new System.Drawing.Point(100, 67);
            this.book_writer.Name = "book_writer";
            this.book_writer.Size = new System.Drawing.Size(200, 20);
            this.book_writer.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Issued To";
            // 
            // book_holder
            // 
            this.book_holder.Location = new System.Drawing.Point(100, 93);
            this.book_holder.Name = "book_holder";
            this.book_holder.Size = new System.Drawing.Size(200, 20);
            this.book_holder.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Publisher";
            // 
            // book_publisher
            // 
            this.book_publisher.Location = new System.Drawing.Point(100, 119);
            this.book_publisher.Name = "book_publisher";
            this.book_publisher.Size = new System.Drawing.Size(200, 20);
            this.book_publisher.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 148);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Subject";
            // 
            // book_subject
            // 
            this.book_subject.Location = new System.Drawing.Point(100, 145);
            this.book_subject.Name = "book_subject";
            this.book_subject.Size = new System.Drawing.Size(200, 20);
            this.book_subject.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 174);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Catagory";
            // 
            // book_catagory
            // 
            this.book_catagory.Location = new System.Drawing.Point(100, 171);
            this.book_catagory.Name = "book_catagory";
            this.book_catagory.Size = new System.Drawing.Size(200, 20);
            this.book_catagory.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 200);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "Purchase Date";
            // 
            // book_purchasedate
            // 
            this.book_purchasedate.Location = new System.Drawing.Point(100, 197);
            this.book_purchasedate.Name = "book_purchasedate";
            this.book_purchasedate.Size = new System.Drawing.Size(200, 20);
            this.book_purchasedate.TabIndex = 15;
            // 
            // detail_ok
            // 
            this.detail_ok.Location = new System.Drawing.Point(144, 225);
            this.detail_ok.Name = "detail_ok";
            this.detail_ok.Size = new System.Drawing.Size(75, 23);
            this.detail_ok.TabIndex = 16;
            this.detail_ok.Text = "OK";
            this.detail_ok.UseVisualStyleBackColor = true;
            this.detail_ok.Click += new System.EventHandler(this.detail_ok_Click);
            // 
            // detail_cancel
            // 
            this.detail_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.detail_cancel.Location = new System.Drawing.Point(225, 225);
            this.detail_cancel.Name = "detail_cancel";
            this.detail_cancel.Size = new System.Drawing.Size(75, 23);
            this.detail_cancel.TabIndex = 17;
            this.detail_cancel.Text = "Cancel";
            this.detail_cancel.UseVisualStyleBackColor = true;
            // 
            // book_detail_dialog
            // 
            this.AcceptButton = this.detail_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.detail_cancel;
            this.ClientSize = new System.Drawing.Size(314, 260);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.book_id);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.book_title);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.book_writer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.book_holder);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.book_publisher);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.book_subject);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.book_catagory);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.book_purchasedate);
            this.Controls.Add(this.detail_ok);
            this.Controls.Add(this.detail_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "book_detail_dialog";
            this.Text = "Book Detail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        private Label label1;
        
        private TextBox book_id;
        
        private Label label2;
        
        private TextBox book_title;
        
        private Label label3;
        
        private TextBox book_writer;
        
        private Label label4;
        
        private TextBox book_holder;
        
        private Label label5;
        
        private TextBox book_publisher;
        
        private Label label6;
        
        private TextBox book_subject;
        
        private Label label7;
        
        private TextBox book_catagory;
        
        private Label label8;
        
        private TextBox book_purchasedate;
        
        private Button detail_ok;
        
        private Button detail_cancel;
        
        /// <summary>
        /// The book shown, null for a new book.
        /// </summary>
        private book shown_book;
        
        /// <summary>
        /// Fills the boxes from shown_book, or for a new book (null) with the ID it will get and
        /// Issued To 0. details_editable opens Title to Purchase Date for change, holder_editable
        /// opens Issued To.
        /// </summary>
        public book_detail_dialog(book shown_book, bool details_editable, bool holder_editable)
        {
            // Must run first, because it creates the boxes the lines below fill.
            this.InitializeComponent();
            this.shown_book = shown_book;
            if (shown_book == null)
            {
                // With books 1, 2 and 3 this shows 4, the same value addbook assigns on OK as long
                // as the list does not change in between.
                book_id.Text = book.nextid().ToString();
                book_holder.Text = "0";
            }
            else
            {
                book_id.Text = shown_book.getid().ToString();
                book_title.Text = shown_book.gettitle();
                book_writer.Text = shown_book.getwriter();
                book_holder.Text = shown_book.getholder().ToString();
                book_publisher.Text = shown_book.getpublisher();
                book_subject.Text = shown_book.getsubject();
                book_catagory.Text = shown_book.getcatagory();
                book_purchasedate.Text = shown_book.getpurchasedate();
            }
            foreach (TextBox detail in new TextBox[] { book_title, book_writer, book_publisher, book_subject, book_catagory, book_purchasedate })
            {
                detail.ReadOnly = !details_editable;
            }
            // These ReadOnly values are the only record of the mode, and detail_ok_Click branches
            // on them.
            book_holder.ReadOnly = !holder_editable;
        }
        
        /// <summary>
        /// Saves what could be changed and closes. An Issued To that is not a whole number above 0
        /// is refused, and the dialog stays open.
        /// </summary>
        private void detail_ok_Click(object sender, System.EventArgs e)
        {
            int holder;
            // Checked first, so when Issued To is editable the detail boxes are not saved, even if
            // they are editable too.
            if (!book_holder.ReadOnly)
            {
                // Text such as "abc" fails the parse and 0 fails the range check, since 0 means
                // not issued.
                if (!int.TryParse(book_holder.Text, out holder) || holder <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please enter the member ID as a whole number above 0.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                shown_book.setholder(holder);
            }
            else if (shown_book == null)
            {
                // The new book gets the ID nextid() returns at this moment, and holder 0 from the
                // field's default.
                book.addbook(book_title.Text, book_writer.Text, book_publisher.Text, book_subject.Text, book_catagory.Text, book_purchasedate.Text);
            }
            else if (!book_title.ReadOnly)
            {
                // Reached only for an existing book; a read-only title means the form was opened
                // just for viewing, so nothing is written.
                shown_book.setdetail(book_title.Text, book_writer.Text, book_publisher.Text, book_subject.Text, book_catagory.Text, book_purchasedate.Text);
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
