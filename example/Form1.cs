using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// A small form whose texts stand in Form1.resx and Form1.de.resx.
    /// </summary>
    public class Form1 : Form
    {
        public Panel Panel1 = new Panel { Name = "panel1" };
        public Button Button1 = new Button { Name = "button1" };

        public Form1()
        {
            Panel1.Controls.Add(Button1);
            Controls.Add(Panel1);
        }
    }
}
