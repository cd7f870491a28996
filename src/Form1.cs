/*
 * Empty window that the standalone Main shows.
 */
using System.Windows.Forms;

namespace Test {
    public partial class Form1 : Form {
        public Form1() {
            InitializeComponent();
        }
    }
}
