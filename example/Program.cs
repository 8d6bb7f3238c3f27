/*
 * Builds an orders adapter whose commands can be reached both through internal fields and through
 * the private properties mAdapter2 and mCommandCollection. It attaches a transaction with
 * SetTransaction, then detaches it by passing null. After each call it prints whether every
 * command holds that transaction.
 */
namespace dlayer.example
{
    using System;
    using System.Data.SqlServerCe;

    class OrdersTableAdapter : BaseTableAdapter
    {
        #region Field(s)

        internal SqlCeDataAdapter m_Adapter = new SqlCeDataAdapter { SelectCommand = new SqlCeCommand(), InsertCommand = new SqlCeCommand() };

        /// <summary>
        /// Slot 1 is left null, so any code that walks this array has to skip it; Print does so and
        /// reports only commands 0 and 2.
        /// </summary>
        internal SqlCeCommand[] m_CommandCollection = { new SqlCeCommand(), null, new SqlCeCommand() };

        #endregion

        #region Propertie(s)

        /// <summary>
        /// These properties return the field instances themselves, so setting Transaction through
        /// them shows up through m_Adapter and m_CommandCollection.
        /// </summary>
        SqlCeDataAdapter mAdapter2 { get { return m_Adapter; } }

        SqlCeCommand[] mCommandCollection { get { return m_CommandCollection; } }

        #endregion
    }

    static class Program
    {
        static void Main()
        {
            OrdersTableAdapter adapter = new OrdersTableAdapter();
            SqlCeTransaction trans = new SqlCeTransaction();
            adapter.SetTransaction(trans);
            Print("SetTransaction(trans)", adapter, trans);
            adapter.SetTransaction(null);
            Print("SetTransaction(null)", adapter, trans);
        }

        static void Print(string call, OrdersTableAdapter adapter, SqlCeTransaction trans)
        {
            Console.WriteLine("After " + call + ":");
            // A reference comparison, so it is True only when the command holds this very
            // transaction object.
            Console.WriteLine("  select command in transaction: " + (adapter.m_Adapter.SelectCommand.Transaction == trans));
            Console.WriteLine("  insert command in transaction: " + (adapter.m_Adapter.InsertCommand.Transaction == trans));
            for (int i = 0; i < adapter.m_CommandCollection.Length; i++)
            {
                if (adapter.m_CommandCollection[i] != null)
                    Console.WriteLine("  command " + i + " in transaction: " + (adapter.m_CommandCollection[i].Transaction == trans));
            }
        }
    }
}
