/*
 * Lets a derived table adapter put all of its SQL Server Compact commands under one transaction.
 * The base class reaches the derived class's adapter and command array by reflection, through
 * properties named mAdapter2 and mCommandCollection on the runtime type, and caches both on first
 * use. SetTransaction sets the transaction on the adapter's four commands and every array entry,
 * skipping nulls.
 */
namespace dlayer
{
    using System;
    using System.Data.SqlServerCe;
    using System.Reflection;
    using System.ComponentModel;

    public class BaseTableAdapter : Component
    {
        #region Field(s)

        Type m_MyType;

        SqlCeCommand[] m_CommandCollection;

        SqlCeDataAdapter m_Adapter;

        #endregion

        #region Constructor(s)

        public BaseTableAdapter()
        {
        }

        #endregion

        #region Method(s)

        public void SetTransaction(SqlCeTransaction trans)
        {
            if (Adapter2.SelectCommand != null)
                Adapter2.SelectCommand.Transaction = trans;
            if (Adapter2.InsertCommand != null)
                Adapter2.InsertCommand.Transaction = trans;
            if (Adapter2.DeleteCommand != null)
                Adapter2.DeleteCommand.Transaction = trans;
            if (Adapter2.UpdateCommand != null)
                Adapter2.UpdateCommand.Transaction = trans;
            foreach (SqlCeCommand cmmd in CommandCollection2)
            {
                if (cmmd != null)
                    cmmd.Transaction = trans;
            }
        }

        #endregion

        #region Propertie(s)
        protected Type MyType
        {
            get
            {
                if (m_MyType == null)
                {
                    m_MyType = GetType();
                }
                return m_MyType;
            }
        }

        protected SqlCeCommand[] CommandCollection2
        {
            get
            {
                if (m_CommandCollection == null)
                {
                    // DeclaredOnly means the property must be declared on the most-derived type
                    // itself; one inherited from an intermediate class is not found and
                    // InvokeMember throws. A null result is not cached, so the lookup repeats next
                    // time.
                    m_CommandCollection = ((SqlCeCommand[])(MyType.InvokeMember("mCommandCollection", ((BindingFlags.DeclaredOnly | (BindingFlags.Instance | BindingFlags.Public)) | BindingFlags.NonPublic | BindingFlags.GetProperty), null, this, null)));
                }
                return m_CommandCollection;
            }
        }

        protected SqlCeDataAdapter Adapter2
        {
            get
            {
                if (m_Adapter == null)
                {
                    // The adapter is fetched once per instance and reused, so a later replacement
                    // in the derived class is not seen here.
                    m_Adapter = ((SqlCeDataAdapter)(MyType.InvokeMember("mAdapter2", ((BindingFlags.DeclaredOnly | (BindingFlags.Instance | BindingFlags.Public)) | BindingFlags.NonPublic | BindingFlags.GetProperty), null, this, null)));
                }
                return m_Adapter;

            }
        }
        #endregion

    }

}
