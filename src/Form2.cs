/*
 * An empty form that adds nothing to what it inherits from Form.
 */
using System.Windows.Forms;

namespace Insurance
{
    public class Form2 : Form
    {
    }
}
