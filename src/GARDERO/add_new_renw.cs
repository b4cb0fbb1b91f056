using System.Windows.Forms;
using System.Data.SQLite;
using System.Data.Sql;

namespace GARDERO
{
	public partial class add_new_renw : System.Windows.Forms.Form
	{



	}
}
