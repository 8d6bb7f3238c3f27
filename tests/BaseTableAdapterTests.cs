/*
 * Uses xUnit to check that SetTransaction reaches the four commands of mAdapter2 and each non-null
 * entry of mCommandCollection, and that passing null clears them again. A second test expects
 * MissingMethodException when a subclass only inherits these properties.
 */
namespace dlayer.tests
{
    using System;
    using System.Data.SqlServerCe;
    using Xunit;

    public class OrdersTableAdapter : BaseTableAdapter
    {
        public SqlCeDataAdapter mAdapter2 { get; } = new SqlCeDataAdapter { SelectCommand = new SqlCeCommand(), InsertCommand = new SqlCeCommand(), DeleteCommand = new SqlCeCommand(), UpdateCommand = new SqlCeCommand() };

        /// <summary>
        /// The trailing null entry is left out of the checked commands, so the first test only
        /// needs SetTransaction to get past it without failing.
        /// </summary>
        public SqlCeCommand[] mCommandCollection { get; } = { new SqlCeCommand(), new SqlCeCommand(), null };
    }

    public class UndeclaredTableAdapter : OrdersTableAdapter
    {
    }

    public class BaseTableAdapterTests
    {
        [Fact]
        public void SetTransactionPutsTransOnEveryCommandAndNullTakesItOff()
        {
            OrdersTableAdapter adapter = new OrdersTableAdapter();
            SqlCeCommand[] commands = { adapter.mAdapter2.SelectCommand, adapter.mAdapter2.InsertCommand, adapter.mAdapter2.DeleteCommand, adapter.mAdapter2.UpdateCommand, adapter.mCommandCollection[0], adapter.mCommandCollection[1] };
            SqlCeTransaction trans = new SqlCeTransaction();

            adapter.SetTransaction(trans);
            Assert.All(commands, cmmd => Assert.Same(trans, cmmd.Transaction));

            adapter.SetTransaction(null);
            Assert.All(commands, cmmd => Assert.Null(cmmd.Transaction));
        }

        [Fact]
        public void SubclassNotDeclaringTheMembersAgainThrows()
        {
            // UndeclaredTableAdapter adds nothing, so mAdapter2 and mCommandCollection are
            // declared only on its base class.
            Assert.Throws<MissingMethodException>(() => new UndeclaredTableAdapter().SetTransaction(new SqlCeTransaction()));
        }
    }
}
