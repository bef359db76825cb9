using System.Windows.Forms;


using Microsoft.Office.Interop.Excel;
using org.in2bits.MyXls;

using SollaNoEDMS;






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
