using System.Windows.Forms;









using System.Security.Cryptography;

using System.Windows.Forms.VisualStyles;





using TORDERIO;

using System.IO.Compression;
namespace TORDERIO
{
    partial class MainForm : Form
    {

    }

}
