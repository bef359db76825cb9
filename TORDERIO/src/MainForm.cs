using System.IO.Compression;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;





using System.Windows.Forms.DataVisualization.Charting;

using TORDERIO;

using Microsoft.Extensions.Configuration;

using com.garravan.Client.Licensing;

namespace TORDERIO
{
    public partial class MainForm : System.Windows.Forms.Form
    {

    }

}
