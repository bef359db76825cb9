// Stand-in for the Access/ACE OLE DB provider (System.Data.OleDb): a data adapter. The program only creates its
// adapters with their SELECT command and MissingSchemaAction (inherited from DataAdapter); it never fills one.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; }
    }
}
