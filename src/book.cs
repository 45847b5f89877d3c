namespace LibraryProjectIIwithGuis
{
    /// <summary>
    /// One book of the library. The books are kept in memory as a singly linked list that starts
    /// at Firstbook and ends at a book whose Nextbook is null.
    /// </summary>
    public class book
    {
        public static book Firstbook;
        
        public book Nextbook;
        
        private int id;
        
        private string title;
        
        private string writer;
        
        /// <summary>
        /// ID of the member the book is issued to, 0 when it is not issued.
        /// </summary>
        private int holder;
        
        private string publisher;
        
        private string subject;
        
        private string catagory;
        
        private string purchasedate;
        
        public book(int id, string title, string writer, string publisher, string subject, string catagory, string purchasedate)
        {
            this.id = id;
            this.setdetail(title, writer, publisher, subject, catagory, purchasedate);
        }
        
        public int getid() { return id; }
        
        public string gettitle() { return title; }
        
        public string getwriter() { return writer; }
        
        public int getholder() { return holder; }
        
        public string getpublisher() { return publisher; }
        
        public string getsubject() { return subject; }
        
        public string getcatagory() { return catagory; }
        
        public string getpurchasedate() { return purchasedate; }
        
        public void setholder(int holder) { this.holder = holder; }
        
        public void setdetail(string title, string writer, string publisher, string subject, string catagory, string purchasedate)
        {
            this.title = title;
            this.writer = writer;
            this.publisher = publisher;
            this.subject = subject;
            this.catagory = catagory;
            this.purchasedate = purchasedate;
        }
        
        /// <summary>
        ///the ID the next added book gets: the highest ID in the list plus one, 1 for the first.
        /// </summary>
        public static int nextid()
        {
            int highest = 0;
            for (book temp_book = Firstbook; temp_book != null; temp_book = temp_book.Nextbook)
            {
                if (temp_book.id > highest)
                {
                    highest = temp_book.id;
                }
            }
            return highest + 1;
        }
        
        /// <summary>
        ///adds a book, not issued, with the next free ID at the end of the list.
        /// </summary>
        public static void addbook(string title, string writer, string publisher, string subject, string catagory, string purchasedate)
        {
            book new_book = new book(nextid(), title, writer, publisher, subject, catagory, purchasedate);
            if (Firstbook == null)
            {
                Firstbook = new_book;
                return;
            }
            book temp_book = Firstbook;
            while (temp_book.Nextbook != null)
            {
                temp_book = temp_book.Nextbook;
            }
            temp_book.Nextbook = new_book;
        }
        
        /// <summary>
        ///the book with the given ID, or null when there is none.
        /// </summary>
        public static book findbook(int id)
        {
            book temp_book = Firstbook;
            while (temp_book != null && temp_book.id != id)
            {
                temp_book = temp_book.Nextbook;
            }
            return temp_book;
        }
        
        /// <summary>
        ///unlinks the given book, which is in the list.
        /// </summary>
        public static void removebook(book old_book)
        {
            if (Firstbook == old_book)
            {
                Firstbook = old_book.Nextbook;
                return;
            }
            book temp_book = Firstbook;
            while (temp_book.Nextbook != old_book)
            {
                temp_book = temp_book.Nextbook;
            }
            temp_book.Nextbook = old_book.Nextbook;
        }
    }
}
