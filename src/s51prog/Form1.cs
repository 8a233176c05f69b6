/*
 * Main application form whose constructor just builds the designer-defined window.
 */
using System;
using System.Windows.Forms;

namespace s51prog
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
