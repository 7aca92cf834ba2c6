using System.Data.SqlClient;
using GARTEVEX.Core.Common;
namespace Gartevex.Core.Common
{
	internal partial class mydata : GridDataBase, IGridData
	{
	}
}
