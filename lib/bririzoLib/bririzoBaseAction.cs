using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HostServices;
using ILVSLib.operations;

namespace bririzoLib
{
    /// <summary>
    /// Base of the drawings actions: the store they work on and the locks taken under their operation id.
    /// </summary>
    public abstract class bririzoBaseAction : ILVSLib.operations.Operation
    {
        /// <summary>Whether this action may edit its data (no other user holds it).</summary>
        protected bool m_DataLocked = true;
        private string m_UserEditingData = "";

        /// <summary>Creates the action under the operation id.</summary>
        public bririzoBaseAction(Guid operationId) : base(operationId)
        {
        }

        /// <summary>The project store.</summary>
        public abstract Services Services { get; }

        /// <summary>The data items the action works on.</summary>
        public virtual DataItem[] ActionItems
        {
            get { return new DataItem[0]; }
        }

        /// <summary>The codes of the items the action works on.</summary>
        public virtual string[] ItemsCode
        {
            get { return new string[0]; }
        }

        /// <summary>Whether this action may edit its data.</summary>
        public bool DataLocked
        {
            get { return m_DataLocked; }
        }

        /// <summary>
        /// Releases this user's locks taken under the action's operation id: only those on the action's ItemsCode
        /// when it names any, so a nested action leaves its caller's locks in place.
        /// </summary>
        public void ReleaseLocks()
        {
            if (ItemsCode.Length == 0)
                Services.ReleaseLocks(OperationId);
            foreach (string code in ItemsCode)
                Services.ReleaseLocks(OperationId, code);
        }

        /// <summary>Records the user holding the data ("" when none); another user's hold makes the data not editable.</summary>
        public void PassLockingInfo(string userEditingData)
        {
            m_UserEditingData = userEditingData ?? "";
            m_DataLocked = m_UserEditingData == "";
        }

        /// <summary>Tells the user who holds the data when it cannot be edited.</summary>
        public void WarnIfDataNotEditable()
        {
            if (!DataLocked)
                XtraMessageBox.Show(string.Format(ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("DataLockedByUser"), m_UserEditingData),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
