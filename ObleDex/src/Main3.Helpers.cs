/*
 * Adds to Main3 a tree-node root check, deletion of parameter and adapter link records through
 * dbContext, and a parameter type enum.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using MSSQLDrvDotNet;
using PowerExt;
using Control = System.Windows.Forms.Control;

namespace ObleDex
{
    public partial class Main3 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The object cast makes this a reference comparison, so only that exact instance matches.
        /// </summary>
        private bool IsCurrentRealDevRootNode (TreeListNode n) => n.Tag == (object)CurrentRealDevRoot;

        private void DeleteRefParameter(acc_ref_parameter p) => dbContext.Remove(p, true);

        private void DeleteRefAdapter(acc_ref_adapters r) => dbContext.Remove(r, true);

        /// <summary>
        /// Explicit values keep each member's number fixed if the members are reordered.
        /// </summary>
        private enum ParameterType
        {
            Абстрактные = 0,
            Текущие = 1,
            Накопительные = 2,
            Приращения = 3,
            Средние = 4,
            Неопределено = 5,
        }

    }

}
