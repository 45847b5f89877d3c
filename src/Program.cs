namespace LibraryProjectIIwithGuis
{
    using System;
    using System.Windows.Forms;
    
    static class Program
    {
        /// <summary>
        /// Opens Manage Books. Back (or Esc) closes it and so ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new books_dialog());
        }
    }
}
