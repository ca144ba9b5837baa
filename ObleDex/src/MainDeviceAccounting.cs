using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing.Imaging;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using MSSQLDrvDotNet;
using PowerExt;
using DevExpress.XtraEditors.Mask;
using DevExpress.Utils;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.Runtime.Remoting.Contexts;
using DevExpress.XtraGrid.Menu;
using System.Data.Linq;
using System.Linq.Expressions;
using BigInt = System.Numerics.BigInteger;
using PairCommPort = System.Byte[];
using DevExpress.Utils.Flyout;
using DevExpress.XtraGrid;
using ObleDex.Properties;
using System.Net.Http;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ObleDex
{
}
